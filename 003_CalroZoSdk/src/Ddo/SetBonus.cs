/*
 * Holds one set bonus: its numeric ID, its name and an optional list of buff texts, all settable.
 * A new instance starts with ID 0 and with a null name and buff list.
 */
namespace CalroZo.Sdk.Ddo
{
    using System.Collections.Generic;

    public class SetBonus
    {
        /// <summary>
        /// Backs SetBonusId.
        /// </summary>
        private uint nextSetBonusId;
        private string name;
        private List<string> buffs;

        public SetBonus()
        {
        }

        public uint SetBonusId
        {
            get
            {
                return this.nextSetBonusId;
            }
            set
            {
                this.nextSetBonusId = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }

        /// <summary>
        /// The getter and setter pass the list reference through without copying, so edits to a
        /// list the caller still holds also change this object.
        /// </summary>
        public List<string> Buffs
        {
            get
            {
                return this.buffs;
            }
            set
            {
                this.buffs = value;
            }
        }
    }
}
