namespace MELNEMEX.EDNMS.Entity
{
    using System;
    using System.Runtime.CompilerServices;

    [Serializable]
    public class LineLossInfo
    {
        private int id;
        private int pid;
        private string modelId;
        private string type;
        private decimal length;

        public LineLossInfo()
        {
            this.id = 0;
            this.pid = 0;
            this.modelId = "";
            this.type = "";
            this.length = 0M;
        }

        public virtual int ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.id = value;
            }
        }

        public virtual int PID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.pid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.pid = value;
            }
        }

        public virtual string Model_ID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.modelId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.modelId = value;
            }
        }

        public virtual string Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.type;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.type = value;
            }
        }

        public virtual decimal Length
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.length;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.length = value;
            }
        }
    }
}
