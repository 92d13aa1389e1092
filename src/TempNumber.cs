/*
 * Bit flags for a cell, one bit for each digit 1 to 9 plus two further marks, which can be
 * combined with bitwise or.
 */
using System;

namespace NumberPlaceBrainTraining
{
    // 一時保存数字フラグ
    [Flags]
    public enum TempNumber : int
    {
        Non = 0  // 入力なし
        , N01 = 1 // 1が含まれている
        , N02 = 2 // 2が含まれている
        , N03 = 4
        , N04 = 8
        , N05 = 16
        , N06 = 32
        , N07 = 64
        , N08 = 128
        , N09 = 256
        , Fix = 512
        , Fin = 1024
    }
}
