namespace CalroZo.Sdk.Data; [System.Flags]internal enum ByteFlags:byte{Flag0=1,Flag1=1<<1,Flag2=1<<2,Flag3=1<<3,Flag4=1<<4,Flag5=1<<5,Flag6=1<<6,Flag7=1<<7}
