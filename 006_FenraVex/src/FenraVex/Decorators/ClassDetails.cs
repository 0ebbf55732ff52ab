/*
 * Holds a class's name, abbreviation and two optional icon ids, each read through a property and
 * written through a public setter. ClassDetailsLookup fills one instance per class id and caches
 * it.
 */
namespace FenraVex.Decorators;

internal sealed class ClassDetails
{
   private string name;
   private string abbreviation;
   private int? smallIconId;
   private int? iconId;
   public string Name  => name;
   public void SetName(string value)
   {
      name = value;
   }
   public string Abbreviation   => abbreviation;
   public void SetAbbreviation(string value)
   {
      abbreviation = value;
   }
   public int? SmallIconId            => smallIconId;
   public void SetSmallIconId(int? value)
   {
      smallIconId = value;
   }
   public int? IconId            => iconId;
   public void SetIconId(int? value)
   {
      iconId = value;
   }
}
