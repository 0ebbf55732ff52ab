/*
 * Holds one float, two ints and one bool as plain read-write properties. There is no validation,
 * defaulting or other logic, so any code holding an instance can overwrite any of the four values
 * at any time and in any order.
 */
namespace FenraVex.Status.NpcShop.Ui
{
    internal class etc_NpcShopEvent
    {
        private float value1;

        private int value2;

        private bool value3;

        private int value4;

        public float Value1
        {
            get { return this.value1; }
            set { this.value1 = value; }
        }

        public int Value2
        {
            get { return this.value2; }
            set { this.value2 = value; }
        }

        public bool Value3
        {
            get { return this.value3; }
            set { this.value3 = value; }
        }

        public int Value4
        {
            get { return this.value4; }
            set { this.value4 = value; }
        }
    }
}
