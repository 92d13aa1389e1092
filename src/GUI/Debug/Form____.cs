/*
 * Builds a pool of number-place puzzles and maintains the question list XML that stores them.
 * Button問題作成 starts fifteen background Create tasks. Each task asks CreateAnswer for a filled 9×9
 * answer, blanks cells of it with 問題作成, and keeps the puzzle only if 問題を解く can fill it back to
 * that exact answer by candidate elimination. Cells in the solver are TempNumber flag sets: Fix
 * marks a given, Fin marks a cell the solver settled, and N01–N09 are the digit candidates.
 * Finished QuestionData objects go into one static list under a lock, and the list is then sorted
 * and written out. The other handlers reread the same file to check for repeated answers, show one
 * entry, count blank percentages, dump all grids to text, drop repeats and renumber, or pick a
 * 1000-question subset.
 */
using NumberPlaceBrainTraining.Question;
using NumberPlaceBrainTraining.Setting;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace NumberPlaceBrainTraining.GUI.Debug
{
    public partial class Form問題作成 : FormBase
    {
        public Form問題作成()
        {
            // Creates the controls and attaches the button, Load and numericUpDown1 ValueChanged
            // handlers, so none of the handlers below can fire before this call.
            InitializeComponent();
        }

        private void Form問題作成_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Guards QuestionList, which is the one piece of state that the fifteen generator tasks
        /// write to concurrently.
        /// </summary>
        private static object lockObject = new object();
        /// <summary>
        /// Collects finished questions from every Create task. It is static and nothing here
        /// empties it, so a second click in the same process adds its entries to those of the first
        /// before they are sorted and saved.
        /// </summary>
        static List<QuestionData> QuestionList = new List<QuestionData>();
        /// <summary>
        /// Starts all fifteen Create calls before awaiting any of them, so their Task.Run bodies
        /// run in parallel on the thread pool. Each task covers a block of 100 question numbers
        /// (1–100, 101–200, … 1401–1500), all with the 初級 blanking rule. The awaits that follow
        /// only wait for every task to finish, so their order does not change the result.
        /// </summary>
        private async void Button問題作成_Click(object sender, System.EventArgs e)
        {
            var task1 = Create(1, 1, 100, Const.LEVEL.初級);
            var task2 = Create(2, 101, 200, Const.LEVEL.初級);
            var task3 = Create(3, 201, 300, Const.LEVEL.初級);
            var task4 = Create(4, 301, 400, Const.LEVEL.初級);
            var task5 = Create(5, 401, 500, Const.LEVEL.初級);
            var task6 = Create(6, 501, 600, Const.LEVEL.初級);
            var task7 = Create(7, 601, 700, Const.LEVEL.初級);
            var task8 = Create(8, 701, 800, Const.LEVEL.初級);
            var task9 = Create(9, 801, 900, Const.LEVEL.初級);
            var task10 = Create(10, 901, 1000, Const.LEVEL.初級);
            var task11 = Create(11, 1001, 1100, Const.LEVEL.初級);
            var task12 = Create(12, 1101, 1200, Const.LEVEL.初級);
            var task13 = Create(13, 1201, 1300, Const.LEVEL.初級);
            var task14 = Create(14, 1301, 1400, Const.LEVEL.初級);
            var task15 = Create(15, 1401, 1500, Const.LEVEL.初級);

            await task1;
            await task2;
            await task3;
            await task4;
            await task5;
            await task6;
            await task7;
            await task8;
            await task9;
            await task10;
            await task11;
            await task12;
            await task13;
            await task14;
            await task15;

            // Tasks finish questions in arbitrary order, so the list is sorted by No before
            // saving; for example, number 101 may be added before number 2.
            QuestionList = QuestionList.OrderBy(x => x.No).ToList();

            // Wraps the whole sorted list in one QuestionList object and hands it to Tool.WriteXML
            // with the question list path.
            var writeXml = new QuestionList();
            writeXml.Question.AddRange(QuestionList);
            Tool.WriteXML(Const.QUESTION_LIST_FILE_PATH, writeXml);
            ExtensionMethod.MsgBoxInfo("問題作成完了");
        }

        /// <summary>
        /// Fills question numbers start to end inclusive on a thread-pool thread. Each number gets
        /// a fresh answer grid and up to ten blanking attempts. If none of the ten attempts is
        /// solvable, or CreateAnswer fails 1000 times in a row, the same number is tried again from
        /// scratch, so the method returns only once every number has a question. splitNo only
        /// labels the debug output, and the returned bool is always true.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> Create(int splitNo, int start, int end, Const.LEVEL level)
        {
            await System.Threading.Tasks.Task.Run(() => {
                // When no question was stored, i is decremented at the end of the body, so the
                // loop step brings it back to the same number for another try.
                for (int i = start; i <= end; ++i)
                {
                    var complete = false;
                    var sw = new System.Diagnostics.Stopwatch();
                    sw.Start();
                    // Both branches after a successful Create end with break, so this loop repeats
                    // only while CreateAnswer.Create returns false, at most 1000 times.
                    for (var j = 1; j <= 1000; ++j)
                    {
                        // A new CreateAnswer is made for each attempt; after Create() returns
                        // true, ANSWER is read as a SUM_Y by SUM_X grid of digits.
                        var jj = new CreateAnswer();
                        if (jj.Create())
                        {
                            sw.Stop();

                            var writeData = new QuestionData();
                            writeData.No = i;
                            // Serializes the answer row by row as nine digits followed by CRLF,
                            // for example "534678912\r\n672195348\r\n…".
                            var answer = "";
                            for (var y = 0; y < CreateAnswer.SUM_Y; ++y)
                            {
                                for (var x = 0; x < CreateAnswer.SUM_X; ++x)
                                {
                                    answer += jj.ANSWER[y, x].ToString();
                                }

                                answer += "\r\n";
                            }

                            // TrimEnd removes only the line break after the last row, so the
                            // stored text has exactly SUM_Y lines.
                            writeData.Answer = answer.TrimEnd('\r', '\n');
                            var comp2 = false;
                            // Up to ten different random blankings of the same answer are tried,
                            // and the first one the solver accepts is kept.
                            for (var q = 0; q < 10; ++q)
                            {
                                // try1 is the plain puzzle, with 0 in each blank cell. try2 is the
                                // solver's working copy and is rebuilt from try1 on every attempt,
                                // because 問題を解く changes it in place.
                                var try1 = 問題作成(jj.ANSWER, level);
                                var try2 = new TempNumber[CreateAnswer.SUM_Y, CreateAnswer.SUM_X];
                                for (int yy = 0; yy < try2.GetLength(0); ++yy)
                                {
                                    for (int xx = 0; xx < try2.GetLength(1); ++xx)
                                    {
                                        // Each given becomes Fix plus its one digit flag; for
                                        // example, 7 becomes Fix|N07. Blank cells keep the enum
                                        // default here and receive their candidates in the block
                                        // pass below.
                                        if (try1[yy, xx] != 0)
                                        {
                                            var temp = TempNumber.Fix;
                                            AddTempNumber(try1[yy, xx], ref temp);
                                            try2[yy, xx] = temp;
                                        }
                                    }
                                }

                                // Seeds candidates block by block. y from 0 to 8 numbers the 3×3
                                // blocks left to right and top to bottom, with blockStartRow equal
                                // to y/3 and blockStartColumn equal to y%3. For example, y=5 gives
                                // block row 1 and column 2, which covers rows 3–5 and columns 6–8.
                                for (int y = 0; y < 9; ++y)
                                {
                                    var blockStartRow = 0;
                                    if (y > 5)
                                    {
                                        blockStartRow = 2;
                                    }
                                    else if (y > 2)
                                    {
                                        blockStartRow = 1;
                                    }

                                    var blockStartColumn = y % 3;

                                    var cellCount = 0;
                                    // checkAllNumber is used as a map from digit to whether a
                                    // given in this block already holds that digit;
                                    // SetCheckAllNumber sets the entry for each given.
                                    var checkAllNumber = CreateAnswer.GetCheckAllNumber();
                                    for (int yy = blockStartRow * 3; yy < 3 + blockStartRow * 3; ++yy)
                                    {
                                        for (int xx = blockStartColumn * 3; xx < 3 + blockStartColumn * 3; ++xx)
                                        {
                                            if (try2[yy, xx].HasFlag(TempNumber.Fix))
                                            {
                                                SetCheckAllNumber(ref checkAllNumber, try2[yy, xx]);
                                            }
                                            cellCount++;
                                        }
                                    }

                                    cellCount = 0;
                                    for (int yy = blockStartRow * 3; yy < 3 + blockStartRow * 3; ++yy)
                                    {
                                        for (int xx = blockStartColumn * 3; xx < 3 + blockStartColumn * 3; ++xx)
                                        {
                                            if (!try2[yy, xx].HasFlag(TempNumber.Fix))
                                            {
                                                TempNumber temp = TempNumber.Non;
                                                // When exactly one digit is missing from the block's
                                                // givens, the single blank cell is already
                                                // determined and is marked Fin. For example, a block
                                                // that gives every digit except 4 turns its blank
                                                // into Fin|N04, which the solver treats as settled.
                                                if (checkAllNumber.Where(x => x.Value == true).Count() == checkAllNumber.Count() - 1)
                                                {
                                                    temp = TempNumber.Fin;
                                                }

                                                // Every digit not given in the block becomes a
                                                // candidate flag of each blank cell in it; row and
                                                // column constraints are left for the solver to
                                                // remove.
                                                foreach (var item in checkAllNumber)
                                                {
                                                    if (!item.Value)
                                                    {
                                                        //ここに入ったら候補を入れる
                                                        switch (item.Key)
                                                        {
                                                            case 1:
                                                                temp |= TempNumber.N01;
                                                                break;
                                                            case 2:
                                                                temp |= TempNumber.N02;
                                                                break;
                                                            case 3:
                                                                temp |= TempNumber.N03;
                                                                break;
                                                            case 4:
                                                                temp |= TempNumber.N04;
                                                                break;
                                                            case 5:
                                                                temp |= TempNumber.N05;
                                                                break;
                                                            case 6:
                                                                temp |= TempNumber.N06;
                                                                break;
                                                            case 7:
                                                                temp |= TempNumber.N07;
                                                                break;
                                                            case 8:
                                                                temp |= TempNumber.N08;
                                                                break;
                                                            case 9:
                                                                temp |= TempNumber.N09;
                                                                break;
                                                        }

                                                        AddTempNumber(item.Key, ref temp);
                                                    }
                                                }
                                                // Replaces the default value with the candidate set;
                                                // only cells without Fix reach this assignment.
                                                try2[yy, xx] = temp;
                                            }

                                            cellCount++;
                                        }
                                    }
                                }


                                //解けるかチェック
                                if (問題を解く(jj.ANSWER, try2))
                                {
                                    //問題が解ければ問題として登録

                                    var str = "";
                                    // Stores the puzzle itself in the same nine-line digit format
                                    // as the answer, with 0 in each blank cell.
                                    for (int yy = 0; yy < CreateAnswer.SUM_Y; ++yy)
                                    {
                                        for (int xx = 0; xx < CreateAnswer.SUM_X; ++xx)
                                        {
                                            str += try1[yy, xx].ToString();
                                        }

                                        str += "\r\n";
                                    }

                                    // The text returned by WriteNumberPlace is discarded here;
                                    // only its out value is used, and it is stored as
                                    // BlankPercent.
                                    Tool.WriteNumberPlace(try1, out int _percent);
                                    writeData.BlankPercent = _percent;
                                    writeData.Question = str.TrimEnd('\r', '\n');
                                    comp2 = true;
                                    break;
                                }
                            }

                            // When all ten attempts fail, the whole answer grid is dropped.
                            // complete stays false, and the i-- after the loop retries the same
                            // number with a new grid.
                            if (!comp2)
                            {
                                //問題が作られなかったら最初から作り直し
                                complete = false;
                                break;
                            }
                            else
                            {
                                // Only the shared list needs the lock, because writeData belongs
                                // to this task alone until it is added.
                                lock (lockObject)
                                {
                                    QuestionList.Add(writeData);
                                }

                                // splitNo shows in the debug output which of the fifteen tasks
                                // finished a question.
                                System.Diagnostics.Debug.Print(splitNo + "：問題完成");
                                complete = true;
                                break;
                            }
                        }
                    }

                    if (!complete)
                    {
                        i--;
                    }
                }

                return true;
            });
            return true;
        }
        /// <summary>
        /// 解答を基に問題を作成する（横軸と縦軸一つずつを取り出していくため重複する答えになることはない）
        /// </summary>
        /// <param name="allAnswer"></param>
        /// <returns></returns>
        private int[,] 問題作成(int[,] allAnswer, Const.LEVEL level)
        {
            // Blanking is applied to result, the array that Tool.CopyArray returns for allAnswer.
            // allAnswer itself is later read by 問題を解く as the expected solution.
            var result = Tool.CopyArray(allAnswer);

            for (var i = 0; i < result.GetLength(0); ++i)
            {
                for (var j = 0; j < result.GetLength(1); ++j)
                {
                    // A fresh list is drawn for every cell, and only its first element decides
                    // whether that cell is blanked.
                    var itemList = Tool.GetRandom1to9();
                    // 初級 and 中級 share one rule: the cell is blanked when the first value is even,
                    // so of the values 1–9, 2, 4, 6 and 8 blank it. 上級 also blanks on multiples of
                    // 5 and 7, which adds 5 and 7 for six of the nine values. Any other level
                    // leaves every cell filled.
                    switch (level)
                    {
                        case Const.LEVEL.初級:
                        case Const.LEVEL.中級:
                            {
                                //偶数はすべて穴あき
                                if (itemList[0] % 2 == 0)
                                {
                                    result[i, j] = 0;
                                }
                            }
                            break;
                        case Const.LEVEL.上級:
                            {
                                //偶数は穴あき
                                //奇数は5、7で割り切れる物を穴あき
                                if (itemList[0] % 2 == 0 ||
                                    itemList[0] % 5 == 0 ||
                                    itemList[0] % 7 == 0)
                                {
                                    result[i, j] = 0;
                                }
                            }
                            break;
                    }
                }
            }

            // Blanked cells hold 0, and every other cell keeps its answer digit.
            return result;
        }

        /// <summary>
        /// Adds the candidate flag N01–N09 for a digit on top of any flags temp already has; a
        /// number outside 1–9 leaves temp unchanged.
        /// </summary>
        private void AddTempNumber(int number, ref TempNumber temp)
        {
            switch (number)
            {
                case 1:
                    temp |= TempNumber.N01;
                    break;
                case 2:
                    temp |= TempNumber.N02;
                    break;
                case 3:
                    temp |= TempNumber.N03;
                    break;
                case 4:
                    temp |= TempNumber.N04;
                    break;
                case 5:
                    temp |= TempNumber.N05;
                    break;
                case 6:
                    temp |= TempNumber.N06;
                    break;
                case 7:
                    temp |= TempNumber.N07;
                    break;
                case 8:
                    temp |= TempNumber.N08;
                    break;
                case 9:
                    temp |= TempNumber.N09;
                    break;
            }
        }

        /// <summary>
        /// 問題が解けるかチェックする
        /// 確定が出来たらそれを候補から削っていっているためそれでも結局決まった数字が決まらない場合は
        /// 推論が終わる
        /// </summary>
        /// <param name="allAnswer"></param>
        /// <param name="tryQuestion"></param>
        /// <returns></returns>
        private bool 問題を解く(int[,] allAnswer, TempNumber[,] tryQuestion)
        {
            // Starts as true but is reset at the end of every pass, so the value returned is the
            // one from the last pass that ran.
            var result = true;
            // Runs at most six passes of row, column and block elimination. A pass stops the loop
            // with true as soon as every cell is Fix or Fin and matches allAnswer. If six passes
            // never reach that state, the method returns false.
            for (int i = 1; i < 7; ++i)
            {
                //横軸の処理
                for (int y = 0; y < tryQuestion.GetLength(0); ++y)
                {
                    // Collects the digits already given or solved in row y. SetCheckAllNumber
                    // marks a cell's digit only when exactly one digit flag remains after Fix and
                    // Fin are removed.
                    var checkAllNumber = CreateAnswer.GetCheckAllNumber();
                    for (int x = 0; x < tryQuestion.GetLength(1); ++x)
                    {
                        if (tryQuestion[y, x].HasFlag(TempNumber.Fix) ||
                            tryQuestion[y, x].HasFlag(TempNumber.Fin))
                        {
                            SetCheckAllNumber(ref checkAllNumber, tryQuestion[y, x]);
                        }
                    }

                    for (int x = 0; x < tryQuestion.GetLength(1); ++x)
                    {
                        if (!tryQuestion[y, x].HasFlag(TempNumber.Fix) &&
                            !tryQuestion[y, x].HasFlag(TempNumber.Fin))
                        {
                            // Removes every settled digit of the row from the candidates of this
                            // unsettled cell; the HasFlag test only skips digits that are already
                            // absent.
                            foreach (var item in checkAllNumber)
                            {
                                if (item.Value)//全部の数字が埋まっている物（候補の数字を抽出するため）
                                {
                                    switch (item.Key)
                                    {
                                        case 1:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N01))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N01;
                                            }

                                            break;
                                        case 2:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N02))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N02;
                                            }
                                            break;
                                        case 3:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N03))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N03;
                                            }
                                            break;
                                        case 4:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N04))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N04;
                                            }
                                            break;
                                        case 5:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N05))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N05;
                                            }
                                            break;
                                        case 6:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N06))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N06;
                                            }
                                            break;
                                        case 7:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N07))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N07;
                                            }
                                            break;
                                        case 8:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N08))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N08;
                                            }
                                            break;
                                        case 9:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N09))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N09;
                                            }
                                            break;
                                    }
                                }
                            }

                            // Counts the remaining candidates. Only the nine digit flags reach
                            // count++, so Fix, Fin and any other value in the enum never add to
                            // it.
                            var count = 0;
                            foreach (TempNumber val in System.Enum.GetValues(typeof(TempNumber)))
                            {
                                if (val != TempNumber.Non)
                                {
                                    if (tryQuestion[y, x].HasFlag(val))
                                    {
                                        switch (val)
                                        {
                                            case TempNumber.N01:
                                            case TempNumber.N02:
                                            case TempNumber.N03:
                                            case TempNumber.N04:
                                            case TempNumber.N05:
                                            case TempNumber.N06:
                                            case TempNumber.N07:
                                            case TempNumber.N08:
                                            case TempNumber.N09:
                                                count++;
                                                break;
                                        }

                                    }
                                }
                            }

                            // A single remaining candidate means the cell is solved. It gets Fin,
                            // and from then on its digit eliminates candidates in later rows,
                            // columns and blocks, including later rows of this same sweep. A cell
                            // left with no candidates stays unsettled.
                            if (count == 1)
                            {
                                tryQuestion[y, x] |= TempNumber.Fin;
                            }
                        }
                    }
                }

                //縦軸の処理
                for (int x = 0; x < tryQuestion.GetLength(1); ++x)
                {
                    // Applies the same elimination down column x, where cells solved in the row
                    // sweep already count as settled. The count loop below has no Non test, but
                    // its switch ignores every flag that is not a digit, so the counting works the
                    // same way.
                    var checkAllNumber = CreateAnswer.GetCheckAllNumber();
                    for (int y = 0; y < tryQuestion.GetLength(0); ++y)
                    {
                        if (tryQuestion[y, x].HasFlag(TempNumber.Fix) ||
                            tryQuestion[y, x].HasFlag(TempNumber.Fin))
                        {
                            SetCheckAllNumber(ref checkAllNumber, tryQuestion[y, x]);
                        }
                    }

                    for (int y = 0; y < tryQuestion.GetLength(0); ++y)
                    {
                        if (!tryQuestion[y, x].HasFlag(TempNumber.Fix) &&
                            !tryQuestion[y, x].HasFlag(TempNumber.Fin))
                        {
                            foreach (var item in checkAllNumber)
                            {
                                if (item.Value)//全部の数字が埋まっている物（候補の数字を抽出するため）
                                {
                                    switch (item.Key)
                                    {
                                        case 1:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N01))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N01;
                                            }

                                            break;
                                        case 2:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N02))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N02;
                                            }
                                            break;
                                        case 3:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N03))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N03;
                                            }
                                            break;
                                        case 4:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N04))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N04;
                                            }
                                            break;
                                        case 5:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N05))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N05;
                                            }
                                            break;
                                        case 6:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N06))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N06;
                                            }
                                            break;
                                        case 7:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N07))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N07;
                                            }
                                            break;
                                        case 8:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N08))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N08;
                                            }
                                            break;
                                        case 9:
                                            if (tryQuestion[y, x].HasFlag(TempNumber.N09))
                                            {
                                                tryQuestion[y, x] &= ~TempNumber.N09;
                                            }
                                            break;
                                    }
                                }
                            }

                            var count = 0;
                            foreach (TempNumber val in System.Enum.GetValues(typeof(TempNumber)))
                            {
                                if (tryQuestion[y, x].HasFlag(val))
                                {
                                    switch (val)
                                    {
                                        case TempNumber.N01:
                                        case TempNumber.N02:
                                        case TempNumber.N03:
                                        case TempNumber.N04:
                                        case TempNumber.N05:
                                        case TempNumber.N06:
                                        case TempNumber.N07:
                                        case TempNumber.N08:
                                        case TempNumber.N09:
                                            count++;
                                            break;
                                    }
                                }
                            }

                            if (count == 1)
                            {
                                tryQuestion[y, x] |= TempNumber.Fin;
                            }
                        }
                    }
                }

                //ブロックの処理
                for (int y = 0; y < 9; ++y)
                {
                    // Blocks use the same numbering as in Create: block y covers rows 3*(y/3) to
                    // 3*(y/3)+2 and columns 3*(y%3) to 3*(y%3)+2.
                    var blockStartRow = 0;
                    if (y > 5)
                    {
                        blockStartRow = 2;
                    }
                    else if (y > 2)
                    {
                        blockStartRow = 1;
                    }

                    var blockStartColumn = y % 3;

                    int q = 0;
                    var checkAllNumber = CreateAnswer.GetCheckAllNumber();
                    for (int qy = blockStartRow * 3; qy < 3 + blockStartRow * 3; ++qy)
                    {
                        for (int qx = blockStartColumn * 3; qx < 3 + blockStartColumn * 3; ++qx)
                        {
                            if (tryQuestion[qy, qx].HasFlag(TempNumber.Fix) ||
                                tryQuestion[qy, qx].HasFlag(TempNumber.Fin))
                            {
                                SetCheckAllNumber(ref checkAllNumber, tryQuestion[qy, qx]);
                            }

                            q++;
                        }
                    }

                    q = 0;
                    for (int qy = blockStartRow * 3; qy < 3 + blockStartRow * 3; ++qy)
                    {
                        for (int qx = blockStartColumn * 3; qx < 3 + blockStartColumn * 3; ++qx)
                        {
                            if (!tryQuestion[qy, qx].HasFlag(TempNumber.Fix) &&
                                !tryQuestion[qy, qx].HasFlag(TempNumber.Fin))
                            {
                                // Blocks only remove candidates and never set Fin. A cell narrowed
                                // to one digit here is settled by the row or column sweep of the
                                // next pass.
                                foreach (var item in checkAllNumber)
                                {
                                    if (item.Value)//全部の数字が埋まっている物（候補の数字を抽出するため）
                                    {
                                        switch (item.Key)
                                        {
                                            case 1:
                                                if (tryQuestion[qy, qx].HasFlag(TempNumber.N01))
                                                {
                                                    tryQuestion[qy, qx] &= ~TempNumber.N01;
                                                }

                                                break;
                                            case 2:
                                                if (tryQuestion[qy, qx].HasFlag(TempNumber.N02))
                                                {
                                                    tryQuestion[qy, qx] &= ~TempNumber.N02;
                                                }
                                                break;
                                            case 3:
                                                if (tryQuestion[qy, qx].HasFlag(TempNumber.N03))
                                                {
                                                    tryQuestion[qy, qx] &= ~TempNumber.N03;
                                                }
                                                break;
                                            case 4:
                                                if (tryQuestion[qy, qx].HasFlag(TempNumber.N04))
                                                {
                                                    tryQuestion[qy, qx] &= ~TempNumber.N04;
                                                }
                                                break;
                                            case 5:
                                                if (tryQuestion[qy, qx].HasFlag(TempNumber.N05))
                                                {
                                                    tryQuestion[qy, qx] &= ~TempNumber.N05;
                                                }
                                                break;
                                            case 6:
                                                if (tryQuestion[qy, qx].HasFlag(TempNumber.N06))
                                                {
                                                    tryQuestion[qy, qx] &= ~TempNumber.N06;
                                                }
                                                break;
                                            case 7:
                                                if (tryQuestion[qy, qx].HasFlag(TempNumber.N07))
                                                {
                                                    tryQuestion[qy, qx] &= ~TempNumber.N07;
                                                }
                                                break;
                                            case 8:
                                                if (tryQuestion[qy, qx].HasFlag(TempNumber.N08))
                                                {
                                                    tryQuestion[qy, qx] &= ~TempNumber.N08;
                                                }
                                                break;
                                            case 9:
                                                if (tryQuestion[qy, qx].HasFlag(TempNumber.N09))
                                                {
                                                    tryQuestion[qy, qx] &= ~TempNumber.N09;
                                                }
                                                break;
                                        }
                                    }
                                }
                            }

                            q++;
                        }
                    }

                    q = 0;
                    for (int qy = blockStartRow * 3; qy < 3 + blockStartRow * 3; ++qy)
                    {
                        for (int qx = blockStartColumn * 3; qx < 3 + blockStartColumn * 3; ++qx)
                        {
                            NumberData n = new NumberData();
                            if (tryQuestion[qy, qx].HasFlag(TempNumber.N01))
                            {
                                n.Number1 = true;
                            }
                            if (tryQuestion[qy, qx].HasFlag(TempNumber.N02))
                            {
                                n.Number2 = true;
                            }
                            if (tryQuestion[qy, qx].HasFlag(TempNumber.N03))
                            {
                                n.Number3 = true;
                            }
                            if (tryQuestion[qy, qx].HasFlag(TempNumber.N04))
                            {
                                n.Number4 = true;
                            }
                            if (tryQuestion[qy, qx].HasFlag(TempNumber.N05))
                            {
                                n.Number5 = true;
                            }
                            if (tryQuestion[qy, qx].HasFlag(TempNumber.N06))
                            {
                                n.Number6 = true;
                            }
                            if (tryQuestion[qy, qx].HasFlag(TempNumber.N07))
                            {
                                n.Number7 = true;
                            }
                            if (tryQuestion[qy, qx].HasFlag(TempNumber.N08))
                            {
                                n.Number8 = true;
                            }
                            if (tryQuestion[qy, qx].HasFlag(TempNumber.N09))
                            {
                                n.Number9 = true;
                            }

                            q++;
                        }
                    }
                }

                // Checks whether every cell is Fix or Fin. The first unsettled cell ends the scan
                // with false, and another pass follows if any remain.
                result = true;
                for (int y = 0; y < tryQuestion.GetLength(0); ++y)
                {
                    for (int x = 0; x < tryQuestion.GetLength(1); ++x)
                    {
                        if (!tryQuestion[y, x].HasFlag(TempNumber.Fix) && !tryQuestion[y, x].HasFlag(TempNumber.Fin))
                        {
                            result = false;
                            break;
                        }
                    }

                    if (!result)
                    {
                        break;
                    }
                }

                // With all cells settled, each cell's single digit is compared with allAnswer; for
                // example, a Fin|N03 cell where the answer holds 5 makes the result false. A cell
                // whose flags, once stripped, are not exactly one digit matches no case and leaves
                // the result unchanged.
                if (result)
                {
                    for (int y = 0; y < tryQuestion.GetLength(0); ++y)
                    {
                        for (int x = 0; x < tryQuestion.GetLength(1); ++x)
                        {
                            switch (tryQuestion[y, x] & ~TempNumber.Fix & ~TempNumber.Fin)
                            {
                                case TempNumber.N01:
                                    if (allAnswer[y, x] != 1)
                                    {
                                        result = false;
                                    }
                                    break;
                                case TempNumber.N02:
                                    if (allAnswer[y, x] != 2)
                                    {
                                        result = false;
                                    }
                                    break;
                                case TempNumber.N03:
                                    if (allAnswer[y, x] != 3)
                                    {
                                        result = false;
                                    }
                                    break;
                                case TempNumber.N04:
                                    if (allAnswer[y, x] != 4)
                                    {
                                        result = false;
                                    }
                                    break;
                                case TempNumber.N05:
                                    if (allAnswer[y, x] != 5)
                                    {
                                        result = false;
                                    }
                                    break;
                                case TempNumber.N06:
                                    if (allAnswer[y, x] != 6)
                                    {
                                        result = false;
                                    }
                                    break;
                                case TempNumber.N07:
                                    if (allAnswer[y, x] != 7)
                                    {
                                        result = false;
                                    }
                                    break;
                                case TempNumber.N08:
                                    if (allAnswer[y, x] != 8)
                                    {
                                        result = false;
                                    }
                                    break;
                                case TempNumber.N09:
                                    if (allAnswer[y, x] != 9)
                                    {
                                        result = false;
                                    }
                                    break;
                            }

                            if (!result)
                            {
                                break;
                            }
                        }

                        if (!result)
                        {
                            break;
                        }
                    }

                    // A match ends the passes at once. After a mismatch, result stays false, and
                    // because settled cells are never changed again, every later pass ends the
                    // same way.
                    if (result)
                    {
                        break;
                    }
                }
            }

            return result;
        }

        private void SetCheckAllNumber(ref Dictionary<int, bool> allNumber, TempNumber number)
        {
            // Fix and Fin are masked off first, so Fix|N07 becomes N07 and sets key 7. If more
            // than one digit flag remains, no case matches and nothing is marked.
            switch (number & ~TempNumber.Fix & ~TempNumber.Fin)
            {
                case TempNumber.N01:
                    allNumber[1] = true;
                    break;
                case TempNumber.N02:
                    allNumber[2] = true;
                    break;
                case TempNumber.N03:
                    allNumber[3] = true;
                    break;
                case TempNumber.N04:
                    allNumber[4] = true;
                    break;
                case TempNumber.N05:
                    allNumber[5] = true;
                    break;
                case TempNumber.N06:
                    allNumber[6] = true;
                    break;
                case TempNumber.N07:
                    allNumber[7] = true;
                    break;
                case TempNumber.N08:
                    allNumber[8] = true;
                    break;
                case TempNumber.N09:
                    allNumber[9] = true;
                    break;
            }
        }

        /// <summary>
        /// Reads the saved list and reports whether any two questions have the same answer text;
        /// only answers are compared, not puzzles.
        /// </summary>
        private void Button2同じ問題がないかチェック_Click(object sender, System.EventArgs e)
        {
            var read = Tool.ReadXML<QuestionList>(Const.QUESTION_LIST_FILE_PATH);

            var list = new List<string>();
            foreach (var item in read.Question)
            {
                list.Add(item.Answer);
            }

            // Distinct drops repeated strings, so a smaller count means at least one answer
            // appears twice; for example, 1500 answers with one repeat give 1499.
            if (list.Count != list.Distinct().Count())
            {
                ExtensionMethod.MsgBoxInfo("重複あり");
            }
            else
            {
                ExtensionMethod.MsgBoxInfo("重複なし");
            }
        }

        /// <summary>
        /// Shows the entry whose No equals the spinner value, with the answer in textBox1 and the
        /// puzzle in textBox2. The whole file is read again on every change, and the spinner's
        /// range of 1–1500 limits which numbers can be shown.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
        {
            // The int No is compared with the decimal Value, and FirstOrDefault gives null when no
            // entry has that number.
            var read = Tool.ReadXML<QuestionList>(Const.QUESTION_LIST_FILE_PATH).Question.Where(x => x.No == numericUpDown1.Value).FirstOrDefault();
            if (read == null)
            {
                ExtensionMethod.MsgBoxInfo("見つかりません");
                return;
            }

            // The arrays are fixed at 9×9, and any cell the text does not cover stays 0.
            var answer = new int[9, 9];
            var row = 0;
            // Each line of the stored text is one row and each character is one cell. A character
            // that is not a digit makes int.Parse throw, and more than nine rows or columns run
            // past the 9×9 array.
            foreach (var item in Tool.SplitCrLf(read.Answer))
            {
                var col = 0;
                foreach (var item2 in item)
                {
                    answer[row, col] = int.Parse(item2.ToString());
                    col++;
                }
                row++;
            }

            var question = new int[9, 9];
            row = 0;
            foreach (var item in Tool.SplitCrLf(read.Question))
            {
                var col = 0;
                foreach (var item2 in item)
                {
                    question[row, col] = int.Parse(item2.ToString());
                    col++;
                }
                row++;
            }

            // Only the text is used here; both blank-percent out values are discarded.
            var text1 = Tool.WriteNumberPlace(answer, out int __);
            this.textBox1.Text = text1;
            var text2 = Tool.WriteNumberPlace(question, out int ___);
            this.textBox2.Text = text2;
        }

        /// <summary>
        /// Prints to the console how many questions have each BlankPercent, in ascending order,
        /// with each line followed by the running total. For example, groups 40 with 12 entries and
        /// 41 with 30 print "{ Percent = 40, Count = 12 }12" and then "{ Percent = 41, Count = 30
        /// }42", since the total is appended straight after the anonymous type's ToString.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            var read = Tool.ReadXML<QuestionList>(Const.QUESTION_LIST_FILE_PATH);
            int total = 0;
            System.Console.Clear();
            foreach (var item in read.Question.GroupBy(x => x.BlankPercent).Select(x => new { Percent = x.Key, Count = x.Count() }).OrderBy(x => x.Percent))
            {
                total += item.Count;
                System.Console.WriteLine(item.ToString() + total.ToString());
            }
        }

        /// <summary>
        /// Writes every answer and puzzle, ordered by No, to 全問題と回答.txt in the current working
        /// directory as UTF-8 and overwrites any earlier file. Along the way it recomputes each
        /// BlankPercent from the puzzle and then saves the list back.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            var read = Tool.ReadXML<QuestionList>(Const.QUESTION_LIST_FILE_PATH);
            using (var outputFile = new StreamWriter("全問題と回答.txt", false, Encoding.UTF8))
            {
                foreach (var item in read.Question.OrderBy(x => x.No))
                {
                    // Fresh arrays are made for each entry, so digits from the previous question
                    // cannot remain in cells that the current text does not cover.
                    var answer = new int[9, 9];
                    var question = new int[9, 9];
                    var row = 0;
                    foreach (var item2 in Tool.SplitCrLf(item.Answer))
                    {
                        var col = 0;
                        foreach (var item3 in item2)
                        {
                            answer[row, col] = int.Parse(item3.ToString());
                            col++;
                        }
                        row++;
                    }

                    row = 0;
                    foreach (var item2 in Tool.SplitCrLf(item.Question))
                    {
                        var col = 0;
                        foreach (var item3 in item2)
                        {
                            question[row, col] = int.Parse(item3.ToString());
                            col++;
                        }
                        row++;
                    }

                    outputFile.WriteLine("============================================================");
                    // WriteLine adds its own line break after the embedded CRLF, which leaves a
                    // blank line under the number.
                    outputFile.WriteLine("◆No：" + item.No.ToString() + "\r\n");
                    outputFile.WriteLine("＜回答＞");
                    outputFile.WriteLine(Tool.WriteNumberPlace(answer, out int _percent));
                    outputFile.WriteLine("＜問題＞");
                    outputFile.WriteLine(Tool.WriteNumberPlace(question, out int _percent2));
                    // OrderBy yields the same QuestionData objects that read holds, so this
                    // assignment updates the entries that WriteXML saves later.
                    item.BlankPercent = _percent2;
                }
            }

            // Runs after the using block, so the text file has been flushed and closed before the
            // XML is written.
            Tool.WriteXML(Const.QUESTION_LIST_FILE_PATH, read);
        }

        /// <summary>
        /// Drops repeated answers, renumbers the remaining questions in ascending BlankPercent
        /// order, recomputes each BlankPercent, and saves the list to the same path.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            var read = Tool.ReadXML<QuestionList>(Const.QUESTION_LIST_FILE_PATH);

            // The file is read a second time, so the groups come from a separate object list.
            // Removing entries from read.Question while these groups are enumerated therefore does
            // not alter the collection being grouped.
            var distinctList = Tool.ReadXML<QuestionList>(Const.QUESTION_LIST_FILE_PATH)
                .Question.GroupBy(x => x.Answer)
                .Select(x => new
                {
                    Answer = x.Key,
                    Count = x.Count()
                });
            foreach (var item in distinctList)
            {
                // Only one entry per repeated answer is removed, so an answer stored three times
                // leaves two entries; running this again removes another one.
                if (item.Count > 1)
                {
                    // FirstOrDefault returns the earliest matching entry in stored order.
                    var remove = read.Question.Where(x => x.Answer == item.Answer).FirstOrDefault();
                    if (remove != null)
                    {
                        read.Question.Remove(remove);
                    }
                }
            }

            var counter = 1;
            // OrderBy sorts by the BlankPercent values loaded from the file and is stable, so
            // equal percents keep their file order. It buffers before the first item, so the
            // recomputed percents below do not reorder anything. Only No changes, and the list
            // keeps its stored order.
            foreach (var item in read.Question.OrderBy(x => x.BlankPercent))
            {
                item.No = counter;
                var question = new int[9, 9];
                var row = 0;
                foreach (var item2 in Tool.SplitCrLf(item.Question))
                {
                    var col = 0;
                    foreach (var item3 in item2)
                    {
                        question[row, col] = int.Parse(item3.ToString());
                        col++;
                    }
                    row++;
                }

                // Recomputes BlankPercent from the stored puzzle; the returned text is discarded.
                Tool.WriteNumberPlace(question, out int _percent2);
                item.BlankPercent = _percent2;
                counter++;
            }

            Tool.WriteXML(Const.QUESTION_LIST_FILE_PATH, read);
        }

        /// <summary>
        /// Builds a 1000-question set in this order: old numbers 1–250 as 初級, 1001–1500 as 中級, and
        /// the last 250 numbers as 上級, renumbered 1–1000. It relies on No values running from 1 to
        /// count without gaps, as button3 leaves them; First throws InvalidOperationException when
        /// no entry has the number.
        /// </summary>
        private void button4_Click(object sender, System.EventArgs e)
        {
            var read = Tool.ReadXML<QuestionList>(Const.QUESTION_LIST_FILE_PATH);

            var rewrite = new QuestionList();
            // count, the number of entries, is used as the highest No of the 上級 range.
            int count = read.Question.Count();
            int counter = 1;

            for (int i = 1; i <= 250; ++i)
            {
                // No is changed right after each lookup, so later lookups in this method see the
                // new numbers. The 上級 range must therefore begin above 1500, which needs count to
                // be at least 1750.
                var getData = read.Question.First(x => x.No == i);
                getData.No = counter;
                // Level is overwritten on each selected object whatever level it was generated
                // with.
                getData.Level = Const.LEVEL.初級;
                rewrite.Question.Add(getData);
                counter++;
            }

            for (int i = 1001; i <= 1500; ++i)
            {
                var getData = read.Question.First(x => x.No == i);
                getData.No = counter;
                getData.Level = Const.LEVEL.中級;
                rewrite.Question.Add(getData);
                counter++;
            }

            // For example, with 3000 questions this takes old numbers 2751–3000 and gives them
            // 751–1000.
            for (int i = count - 249; i <= count; ++i)
            {
                var getData = read.Question.First(x => x.No == i);
                getData.No = counter;
                getData.Level = Const.LEVEL.上級;
                rewrite.Question.Add(getData);
                counter++;
            }

            // Stops with an error before anything is written if two chosen questions have the same
            // answer text.
            var list = new List<string>();
            foreach (var item in rewrite.Question)
            {
                if (list.Contains(item.Answer))
                {
                    ExtensionMethod.MsgBoxError("重複あり！");
                    return;
                }

                list.Add(item.Answer);
            }
            // Writes to the relative name QuestionList.xml in the current working directory, not
            // through Const.QUESTION_LIST_FILE_PATH, which was used for reading.
            Tool.WriteXML("QuestionList.xml", rewrite);
        }
    }
}
