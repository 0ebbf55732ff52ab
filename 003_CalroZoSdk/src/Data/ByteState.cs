namespace CalroZo.Sdk.Data; internal enum ByteState:byte{Zero=0,One=1,Two=2,Three=3}
