namespace FenraVex.Decorators;

/// <summary>
/// Class record without Clone; nullable levels and icon ids let "not provided" stay distinct from
/// zero.
/// </summary>
internal class ClassInfo : CalroZo.Sdk.Ddo.IClassInfo
{
   private uint did;
   private string name;
   private string abbreviation;
   /// <summary>
   /// Null means no level count was supplied, which differs from a count of zero.
   /// </summary>
   private uint? levels;
   /// <summary>
   /// Null means no small icon is known for this class.
   /// </summary>
   private int? smallIconId;
   private int? iconId;
   /// <summary>
   /// Gets the Did.
   /// </summary>
   public uint Did                 => did;
   public void SetDid(uint value)
   {
      did = value;
   }
   /// <summary>
   /// Gets the Name.
   /// </summary>
   public string Name              => name;
   public void SetName(string value)
   {
      name = value;
   }
   /// <summary>
   /// Gets the Abbreviation.
   /// </summary>
   public string Abbreviation      => abbreviation;
   public void SetAbbreviation(string value)
   {
      abbreviation = value;
   }
   /// <summary>
   /// Gets the Levels that the class is... it's... leveled.
   /// </summary>
   public uint? Levels             => levels;
   public void SetLevels(uint? value)
   {
      levels = value;
   }
   /// <summary>
   /// Gets the DID of the small icon representing the class.
   /// </summary>
   public int? SmallIconId         => smallIconId;
   public void SetSmallIconId(int? value)
   {
      smallIconId = value;
   }
   /// <summary>
   /// Gets the DID of the icon representing the class.
   /// </summary>
   public int? IconId              => iconId;
   public void SetIconId(int? value)
   {
      iconId = value;
   }
}
