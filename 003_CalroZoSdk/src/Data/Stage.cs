namespace CalroZo.Sdk.Data; internal enum Stage:uint {Zero=0,One=1,Two=2,Three=3,Four=4   }
