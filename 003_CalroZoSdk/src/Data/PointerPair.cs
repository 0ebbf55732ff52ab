namespace CalroZo.Sdk.Data; internal struct PointerPair{public readonly uint Value;public readonly nuint FirstPointer;public readonly nuint SecondPointer;}
