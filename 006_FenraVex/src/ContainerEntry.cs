/*
 * One entry of a container's contents as NativeProvider.GetContainerContents lists it: the item's
 * data id and how many the container holds.
 */
internal readonly struct ContainerEntry
{
    private readonly uint _did;
    private readonly uint _quantity;

    public ContainerEntry(uint did, uint quantity)
    {
        _did = did;
        _quantity = quantity;
    }

    public uint 줅() => _did;

    public uint 죗() => _quantity;
}
