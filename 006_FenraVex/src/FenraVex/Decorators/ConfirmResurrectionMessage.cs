/*
 * Holds the raw text of a resurrection confirmation: the full message, the spell and the caster.
 * Each value is set through a setter and read either raw or through NameGenerator.ScrubString.
 * Clone copies only the three raw strings, because the scrubbed properties are computed from them.
 */
namespace FenraVex.Decorators;

internal class ConfirmResurrectionMessage : CalroZo.Sdk.Ddo.IConfirmResurrectionMessage, System.ICloneable
{
   private string rawFullMessage;
   private string rawSpell;
   private string rawCaster;
   public string RawFullMessage                 => rawFullMessage;
   public void SetRawFullMessage(string value)
   {
      rawFullMessage = value;
   }
   public string RawSpell                     => rawSpell;
   public void SetRawSpell(string value)
   {
      rawSpell = value;
   }
   public string RawCaster                 => rawCaster;
   public void SetRawCaster(string value)
   {
      rawCaster = value;
   }
   /// <summary>
   /// Each read scrubs the raw value again, and the result is not stored.
   /// </summary>
   public string FullMessage       => CalroZo.Sdk.Ddo.NameGenerator.ScrubString(RawFullMessage, false);
   public string Spell             => CalroZo.Sdk.Ddo.NameGenerator.ScrubString(RawSpell, false);
   public string Caster            => CalroZo.Sdk.Ddo.NameGenerator.ScrubString(RawCaster, false);
   public object Clone()
   {
      ConfirmResurrectionMessage clone = new ConfirmResurrectionMessage();
      clone.SetRawFullMessage(RawFullMessage);
      clone.SetRawSpell(RawSpell);
      clone.SetRawCaster(RawCaster);
      return clone;
   }
}
