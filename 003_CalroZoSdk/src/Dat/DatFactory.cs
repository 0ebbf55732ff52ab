/*
 * Passes the filename to the constructor of 콍.켐 and returns the new object typed as IDatFile.
 */
using CalroZo.Sdk.Dat;

namespace CalroZo.Sdk.Dat
{
    public class DatFactory
    {
        public static IDatFile LoadDatFile(string filename)
        {
            return new 콍.켐(filename);
        }
    }
}
