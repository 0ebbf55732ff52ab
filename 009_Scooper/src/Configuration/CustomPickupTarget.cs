namespace Scooper.Configuration
{
    /// <summary>A user's pickup target by name or weenie id; RuleFactory.CreateCustom turns it into a rule.</summary>
    internal class CustomPickupTarget
    {
        public string Name { get; set; }
        public uint? WeenieId { get; set; }
    }
}
