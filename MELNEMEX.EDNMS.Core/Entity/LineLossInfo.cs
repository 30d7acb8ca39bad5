/*
 * Holds one line-loss record as a serializable data object whose five fields are read and written
 * only through unchecked virtual properties.
 */
namespace MELNEMEX.EDNMS.Entity
{
    using System;

    [Serializable]
    public class LineLossInfo
    {
        private int id;
        private int pid;
        private string modelId;
        private string type;
        private decimal length;

        /// <summary>
        /// Starts numbers at zero and strings empty, so Model_ID and Type never return null until a
        /// caller assigns null.
        /// </summary>
        public LineLossInfo()
        {
            this.id = 0;
            this.pid = 0;
            this.modelId = "";
            this.type = "";
            this.length = 0M;
        }

        /// <summary>
        /// All properties are virtual, so a subclass may override them; these base versions only
        /// read or write the backing field.
        /// </summary>
        public virtual int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        public virtual int PID
        {
            get
            {
                return this.pid;
            }
            set
            {
                this.pid = value;
            }
        }

        public virtual string Model_ID
        {
            get
            {
                return this.modelId;
            }
            set
            {
                this.modelId = value;
            }
        }

        public virtual string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        /// <summary>
        /// Accepts any decimal, including zero or negative values, because no range is checked.
        /// </summary>
        public virtual decimal Length
        {
            get
            {
                return this.length;
            }
            set
            {
                this.length = value;
            }
        }
    }
}
