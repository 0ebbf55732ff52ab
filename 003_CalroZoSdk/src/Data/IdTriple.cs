namespace CalroZo.Sdk.Data; internal struct IdTriple{public readonly uint First;public readonly uint Second;public readonly uint Third;}
