/*
 * Turns raw property collections into display text for items and effects. GetName picks the first
 * name-bearing string property on the item, while GetEffectName and GetEffectDescription each read
 * one fixed text property. All three pass that text to GetValuedNameText, which fills the [#], [%]
 * and [@] placeholders with numbers that CalculateNameValues works out from calculator arrays on
 * the item. Those numbers come from the parent collection, either directly or through a string
 * table that the exporter provides. Only GetName then runs ScrubString to strip markup and trim
 * the result.
 */
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo;

/// <summary>DDO Name generator.</summary>
public class NameGenerator
{
	/// <summary>Gets the name for an item or object.</summary>
	/// <param name="exporter">The exporter to use for component reference.</param>
	/// <param name="item">The item or object to generate the name for.</param>
	/// <param name="owner">The owner of the item or object.</param>
	public static string GetName( IPropertyMaster exporter, IPropertyCollection item, IPropertyCollection owner )
	{
		// Candidates are tried in this order and the first present property wins. If the winning
		// property has no Text, or none is present, the enum text of property 0x1000_10DD is used
		// instead, and the result can still be null.
		var displayName =
			(
				item.GetStringInfoProperty( 0x11C ) //summoned name
				??
				item.GetStringInfoProperty( 0x1000_18AA )
				??
				item.GetStringInfoProperty( 0x1000_016B )
				??
				item.GetStringInfoProperty( 0x1000_1133 )
				??
				item.GetStringInfoProperty( 0x1000_1A56 )
				??
				item.GetStringInfoProperty( 0x1000_048D )
				??
				item.GetStringInfoProperty( 0x1000_3972 )
				??
				item.GetStringInfoProperty( 0x1000_5175 )
				??
				item.GetStringInfoProperty( 0x1000_13DB )
				??
				item.GetStringInfoProperty( 0x1000_4848 )
				??
				item.GetStringInfoProperty( 0x1000_0654 )
				??
				item.GetStringInfoProperty( 0x1000_10DD )
				??
				item.GetStringInfoProperty( 0x1000_8BEB )
				??
				item.GetStringInfoProperty( 0x1000_5CF5 )
				??
				item.GetStringInfoProperty( 0x1000_2C9C )
				??
				item.GetStringInfoProperty( 0x1000_C3D7 )
				??
				item.GetStringInfoProperty( 0x0000_0643 )
				??
				item.GetStringInfoProperty( 0x1000_5BAA )
			)?.Text
				?? item.GetProperty<IEnumProperty>( 0x1000_10DD )?.EnumString;
		// The owner is passed as the parent, so calculators whose source is the parent read the
		// owner's values. When no name was found at all, the null flows through and ScrubString
		// returns null.
		return ScrubString( GetValuedNameText( exporter, owner, item, displayName ) );
	}

	/// <summary>Gets the name for an effect.</summary>
	/// <param name="exporter">The exporter to use for component reference.</param>
	/// <param name="parent">The parent effect for the <paramref name="effect" />.</param>
	/// <param name="effect">The effect to generate the name for.</param>
	/// <returns>The localized effect name.</returns>
	public static string GetEffectName( IPropertyMaster exporter, IPropertyCollection parent, IPropertyCollection effect )
	{
		var textNugget = effect.GetStringInfoProperty( 0x1000_048D );
		// Unlike GetName, this result is not scrubbed, so markup tags other than the replaced
		// placeholders stay in the text.
		return GetValuedNameText( exporter, parent, effect, textNugget?.Text );
	}

	/// <summary>Gets the effect description.</summary>
	/// <param name="exporter">The exporter to use for component reference.</param>
	/// <param name="parent">The parent effect for the <paramref name="effect" />.</param>
	/// <param name="effect">The effect to generate the name for.</param>
	/// <returns>The localized effect name.</returns>
	public static string GetEffectDescription( IPropertyMaster exporter, IPropertyCollection parent, IPropertyCollection effect )
	{
		var textNugget = effect.GetStringInfoProperty( 0x1000_048E );
		return GetValuedNameText( exporter, parent, effect, textNugget?.Text ?? string.Empty );
	}

	/// <summary>Scrubs string.text.</summary>
	/// <param name="text"><see cref="string" /> to scrub.</param>
	/// <param name="consolidateMultipleSpaces">
	/// When <c>true</c>, collapses every sequence of spaces into a single space;
	/// otherwise <c>false</c>.
	/// </param>
	/// <returns><see cref="string" /> instance that has been scrub cleaned.</returns>
	public static string ScrubString( string text, bool consolidateMultipleSpaces = false )
	{
		// A null input is returned unchanged, so callers must handle a null name.
		if ( text == null )
		{
			return null;
		}

		while ( text.IndexOf( "[Fda" ) > -1 )
		{
			var firstBracketIndex = text.IndexOf( "[Fda" );
			var nextFilter = text.IndexOf( "$]", firstBracketIndex );
			// An opening tag with no "$]" after it cuts the text off at the start of the tag.
			if ( nextFilter == -1 )
			{
				text = text.Substring( 0, firstBracketIndex );
			}
			else
			{
				text = text.Remove( firstBracketIndex, nextFilter - firstBracketIndex + 2 );
			}
		} //filter out the [Fda *$] tags

		while ( text.IndexOf( "$$" ) > -1 ) //filter out the $$?$$ tags
		{
			var firstFilterIndex = text.IndexOf( "$$" );
			var nextFilter = text.IndexOf( "$$", firstFilterIndex + 2 );
			if ( nextFilter == -1 )
			{
				text = text.Substring( 0, firstFilterIndex );
			}
			else
			{
				text = text.Remove( firstFilterIndex, ( nextFilter - firstFilterIndex ) + 2 );
			}
		}

		while ( text.IndexOf( "~~" ) > -1 ) //filter out the ~~anystuff between this~~ tags
		{
			var firstFilterIndex = text.IndexOf( "~~" );
			var nextFilter = text.IndexOf( "~~", firstFilterIndex + 2 );
			if ( nextFilter == -1 )
			{
				text = text.Substring( 0, firstFilterIndex );
			}
			else
			{
				text = text.Remove( firstFilterIndex, ( nextFilter - firstFilterIndex ) + 2 );
			}
		}

		// Any "[#]" still present, for example because its computed value truncated to zero or
		// below, becomes a bare "#".
		text = text.Replace( "[#]", "#" );
		text = text.TrimEnd().TrimStart();

		if ( consolidateMultipleSpaces )
		{
			// One Replace pass only halves each run, so the loop repeats: four spaces become two,
			// then one.
			while ( text.IndexOf( "  " ) > -1 ) //filter out the extra whitespace
			{
				text = text.Replace( "  ", " " );
			}
		}

		return text;
	}

	/// <summary>
	/// The name is returned unchanged unless it contains "[#]". Only then are all three values
	/// computed, so "[%]" and "[@]" are filled only in texts that also carry "[#]".
	/// </summary>
	private static string GetValuedNameText( IPropertyMaster exporter, IPropertyCollection parent, IPropertyCollection referenceItem, string name )
	{
		if ( string.IsNullOrWhiteSpace( name ) )
		{
			return name;
		}

		if ( !name.Contains( "[#]" ) )
		{
			return name;
		}

		var machineValueA = 0f;
		var machineValueB = 0f;
		var machineValueC = 0f;

		var arrayAValueCalculator =
			referenceItem.GetArrayProperty( 0x1000A7FF );
		var arrayBValueCalculator =
			referenceItem.GetArrayProperty( 0x1000A800 );
		var arrayCValueCalculator =
			referenceItem.GetArrayProperty( 0x1000A801 );

		if ( arrayAValueCalculator != null )
		{
			machineValueA = CalculateNameValues( arrayAValueCalculator, exporter, parent, referenceItem );
		}

		if ( arrayBValueCalculator != null )
		{
			machineValueB = CalculateNameValues( arrayBValueCalculator, exporter, parent, referenceItem );
		}

		if ( arrayCValueCalculator != null )
		{
			machineValueC = CalculateNameValues( arrayCValueCalculator, exporter, parent, referenceItem );
		}

		// The cast truncates toward zero: 9.5 becomes 9 and 0.7 becomes 0, and a zero leaves its
		// placeholder unfilled.
		var machineValueAInt = (int)machineValueA;
		var machineValueBInt = (int)machineValueB;
		var machineValueCInt = (int)machineValueC;

		// NormalizeTags runs before the replacements, so literal "\n" pairs become line breaks and
		// the tag spellings match what ScrubString searches for later.
		name = NormalizeTags( name );

		// Each placeholder is replaced only when its value is positive. After each replacement,
		// every "$$" is removed and trailing whitespace is trimmed.
		if ( machineValueAInt > 0 )
		{
			name = name.Replace( "[#]", $"{machineValueAInt}" ).Replace( "$$", string.Empty ).TrimEnd();
		}

		if ( machineValueBInt > 0 )
		{
			name = name.Replace( "[%]", $"{machineValueBInt}" ).Replace( "$$", string.Empty ).TrimEnd();
		}

		if ( machineValueCInt > 0 )
		{
			name = name.Replace( "[@]", $"{machineValueCInt}" ).Replace( "$$", string.Empty ).TrimEnd();
		}

		return name;
	}

	/// <summary>
	/// Returns zero unless the value source is 4 (parent). Sources 1, 2, 3 and 5 are logged to the
	/// console, and any other source is ignored. With a parent source, it tries in order: a table
	/// lookup indexed by a parent property, the stat type number itself, and a parent property
	/// scaled by the calculator's offset and rating.
	/// </summary>
	private static float CalculateNameValues( IArrayProperty valueCalculator, IPropertyMaster exporter, IPropertyCollection parent, IPropertyCollection referenceItem )
	{
		var ret = 0f;

		var ValueBStatType = valueCalculator.GetUInt32PropertyValue( 0x10000D88 );
		var ValueSource = valueCalculator.GetEnumProperty( 0x1000A27E );
		var ValuePropertyId = valueCalculator.GetPropertyIdProperty( 0x10002223 );
		var ValueBTableId = valueCalculator.GetUInt32PropertyValue( 0x10000E27 );
		var ValueBPropertyId = valueCalculator.GetPropertyIdProperty( 0x10002215 );
		IPropertyCollection sourceCollection = null;
		if ( ValueSource == null )
		{
			return ret;
		}

		var enumValue = ValueSource.UInt32Value;
		switch ( enumValue )
		{
			case 4: //parent
				sourceCollection = parent;
				break;
			case 1:
			case 2:
			case 3:
			case 5:
				Console.WriteLine( $"ReferenceItem: {referenceItem.PropertyCollectionId:X8} Parent: {parent.PropertyCollectionId:X8} ValueSource: {ValueSource.Value:X8}" );
				return ret;
			default:
				return ret;
		}

		if ( sourceCollection == null )
		{
			return ret;
		}

		// Table branch: the parent property named by ValueBPropertyId, read as uint, int or float,
		// becomes an index into the string entries of the table's array, and the string found
		// there is parsed as the value. Any other property type gives index 0.
		if ( ValueBTableId is > 0 && ValueBPropertyId != null )
		{
			var bTableValue = exporter.GetPropertyCollection( (uint)ValueBTableId ).GetArrayProperty( 0x1000_1DE5 );
			var bPropertyValue = sourceCollection.GetProperty( ValueBPropertyId.UInt32Value!.Value );
			uint offSet = 0;

			if ( bPropertyValue is IUInt32Property propertyUInt32Value )
			{
				offSet = propertyUInt32Value.UInt32Value ?? 0;
			}
			else if ( bPropertyValue is IInt32Property propertyInt32Value )
			{
				offSet = (uint)( propertyInt32Value.Int32Value ?? 0 );
			}
			else if ( bPropertyValue is IFloatProperty propertyFloatValue )
			{
				offSet = Convert.ToUInt32( propertyFloatValue.FloatValue ?? 0F );
			}

			return float.Parse(
				bTableValue
					.OfType<IStringProperty>( 0x1000_1DE7 )
					.ToArray()[(int)offSet]
					?.StringValue ?? "0" );
		}

		// When a stat type is set, its id is returned as the value itself.
		if ( ValueBStatType is > 0 )
		{
			Console.WriteLine( $"ReferenceItem: {referenceItem.PropertyCollectionId:X8} ValueBStatType: {ValueBStatType:X8}" );
			return ValueBStatType.Value;
		}

		if ( ValuePropertyId != null )
		{
			if ( ValuePropertyId.UInt32Value is > 0 )
			{
				var uint32Property = sourceCollection?.GetProperty( (uint)ValuePropertyId.UInt32Value! );
				if ( uint32Property == null )
				{
					return ret;
				}

				var convertedValue = 0F;
				switch ( uint32Property )
				{
					case IUInt32Property property:
						convertedValue = property.UInt32Value ?? 0F;
						break;
					case IInt32Property property:
						convertedValue = property.Int32Value ?? 0F;
						break;
					case IFloatProperty property:
						convertedValue = property.FloatValue ?? 0F;
						break;
				}

				// With a table id, the converted value is rounded to an index into the same string
				// table instead of being scaled.
				if ( ValueBTableId is > 0 )
				{
					var bTableValue = exporter.GetPropertyCollection( (uint)ValueBTableId ).GetArrayProperty( 0x1000_1DE5 );
					var tableIndex = Convert.ToInt32( convertedValue );
					return float.Parse(
						bTableValue
							.OfType<IStringProperty>( 0x1000_1DE7 )
							.ToArray()[tableIndex]
							?.StringValue ?? "0" );
				}

				var DomainBonusOffset = valueCalculator.GetFloatPropertyValue( 0x1000A1D4 ).GetValueOrDefault();
				var Rating = valueCalculator.GetFloatPropertyValue( 0x1000A1D8 ).GetValueOrDefault( 1f );

				// With offset 2, rating 1.5 and a parent value of 5, this gives 2 + 5 × 1.5 = 9.5,
				// which the caller truncates to 9. A missing rating counts as 1 and a missing
				// offset as 0.
				ret = DomainBonusOffset + ( convertedValue * Rating );
				return ret;
			}
		}

		return ret;
	}

	/// <summary>
	/// Returns an empty string for null or empty input. Otherwise it turns literal backslash-n
	/// pairs into newlines, rewrites "[FDA" as "[Fda" and closes "$ ]" up to "$]", so the tag
	/// searches in ScrubString need to match only one spelling.
	/// </summary>
	internal static string NormalizeTags( string text )
	{
		var ret = string.Empty;
		if ( text?.Length > 0 )
		{
			ret = text.Replace( "\\n", "\n" );
			ret = ret.Replace( "[FDA", "[Fda" );
			ret = ret.Replace( "$ ]", "$]" );
		}

		return ret;
	}
}
