/*
 * One row of the TRAINING_DATA table, reached through the context's DbSet, with ID as its key.
 */
using System.ComponentModel.DataAnnotations;

namespace NumberPlaceBrainTraining.DB.Entity
{
    public class TRAINING_DATA
    {
        [Key]
        public int ID { get; set; }
        public string REGIST_DATE { get; set; }
        public string REGIST_TIME { get; set; }
        public int Q_NO { get; set; }
        public string LEVEL { get; set; }
        public string PLAY_TIME { get; set; }
    }
}
