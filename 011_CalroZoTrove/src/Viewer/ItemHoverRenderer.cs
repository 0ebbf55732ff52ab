/*
 * Paints an item tooltip with GDI+, either as a styled hover built from the item's structured
 * fields or, through the fallback methods, from its preformatted hover text. Measure runs the same
 * DrawContent pass as Draw against an empty clip, so nothing is painted, and widens to two columns
 * when one column would be taller than the allowed height. Draw works out the column mode from the
 * width it is given, so it should receive the size Measure returned. Content is a list of section
 * delegates that each take an origin and return the y below their output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using CalroZo.Sdk.Ddo.Enums;
using CalroZo.Trove.Common.Models;

namespace CalroZo.Trove.Viewer;

/// <summary>
/// All state is static. The only per-call resources are the HoverStyle instances and GDI+ fonts,
/// which each public method creates and disposes itself.
/// </summary>
internal static class ItemHoverRenderer
{
   /// <summary>
   /// Bundles every face and brush one render needs. Measure and Draw each create one in a using
   /// block, so nothing here outlives a single call.
   /// </summary>
   private sealed class HoverStyle : IDisposable
   {
      /// <summary>
      /// Every face shares the hover font family. Each TextFace.Create call is also given a
      /// GameFonts value, a point size and a style.
      /// </summary>
      private static readonly FontFamily Family = HoverFont.Family;
      public readonly TextFace Title = TextFace.Create(GameFonts.Body, Family, 10.5f, FontStyle.Regular);
      public readonly TextFace Heading = TextFace.Create(GameFonts.Heading, Family, 9.5f, FontStyle.Bold);
      public readonly TextFace Body = TextFace.Create(GameFonts.Body, Family, 9.0f, FontStyle.Regular);
      public readonly TextFace Effect = TextFace.Create(GameFonts.Effect, Family, 9.0f, FontStyle.Regular);
      public readonly TextFace Badge = TextFace.Create(GameFonts.Badge, Family, 11.0f, FontStyle.Bold);
      public readonly SolidBrush Bonus = new(BonusColor);
      public readonly SolidBrush Primary = new(PrimaryTextColor);
      public readonly SolidBrush Secondary = new(SecondaryTextColor);
      public readonly SolidBrush Accent = new(AccentColor);
      public readonly SolidBrush EffectDescription = new(LegacyEffectColor);
      /// <summary>
      /// This brush is the only one built from an inline colour rather than one of the static
      /// colour fields below.
      /// </summary>
      public readonly SolidBrush FiligreeDescription = new(Color.FromArgb(120, 207, 132));
      public readonly SolidBrush Sentience = new(HeadingColor);
      public readonly SolidBrush ActiveSetBonus = new(ActiveSetBonusColor);

      /// <summary>
      /// Disposes every face and brush the class creates. Any new member needs a matching Dispose
      /// call here.
      /// </summary>
      public void Dispose()
      {
         Title.Dispose(); Heading.Dispose(); Body.Dispose(); Effect.Dispose(); Badge.Dispose();
         Bonus.Dispose(); Primary.Dispose(); Secondary.Dispose(); Accent.Dispose(); EffectDescription.Dispose();
         FiligreeDescription.Dispose(); Sentience.Dispose(); ActiveSetBonus.Dispose();
      }
   }

   /// <summary>
   /// Total width of the single-column tooltip. ContentWidth is derived from it by removing an
   /// IconSize margin on each side: 471 - 96 = 375.
   /// </summary>
   private const int Width = 471;
   /// <summary>
   /// Horizontal space between the two columns. The divider line is drawn at its midpoint.
   /// </summary>
   private const int ColumnGap = 32;
   private const int IconSize = 48;
   private const int IconGap = 8;
   private const int BulletIndent = 11;
   private const int RowGap = 1;
   /// <summary>
   /// Legacy text starts this far in from the bounds. Both layouts subtract 6 from it to get the
   /// top of the content.
   /// </summary>
   private const int LegacyContentInset = 40;
   /// <summary>
   /// Wrap width for legacy GDI+ text. The title and the "Equips to:" line are also aligned against
   /// it.
   /// </summary>
   private const int LegacyContentWidth = 391;

   /// <summary>
   /// Width used when content is split into two columns: 471 + 32 + 375 = 878. The right column
   /// fits exactly one ContentWidth past the gap.
   /// </summary>
   private static readonly int TwoColumnWidth = Width + ColumnGap + ContentWidth;
   private static readonly Pen ColumnDividerPen = new(Color.FromArgb(90, 239, 207, 130));
   private static readonly Color BackgroundColor = Color.FromArgb(28, 25, 20);
   private static readonly Color HeadingColor = Color.FromArgb(239, 207, 130);
   private static readonly Color PrimaryTextColor = Color.FromArgb(240, 236, 220);
   private static readonly Color SecondaryTextColor = Color.FromArgb(190, 184, 165);
   private static readonly Color LegacyTextColor = Color.FromArgb(228, 228, 218);
   private static readonly Color LegacyEffectColor = Color.FromArgb(214, 185, 89);
   private static readonly Color AccentColor = Color.FromArgb(240, 150, 50);
   private static readonly Color BonusColor = Color.FromArgb(110, 215, 110);
   private static readonly Color ChargesBarTop = Color.FromArgb(70, 150, 60);
   private static readonly Color ChargesBarBottom = Color.FromArgb(25, 80, 20);
   private static readonly Color DurabilityBarTop = Color.FromArgb(70, 120, 205);
   private static readonly Color DurabilityBarBottom = Color.FromArgb(20, 45, 115);
   private static readonly Brush BarTrackBrush = new SolidBrush(Color.FromArgb(30, 32, 38));
   private static readonly Pen BarOutlinePen = new(Color.FromArgb(10, 10, 12));
   private static readonly Color ActiveSetBonusColor = Color.FromArgb(121, 242, 230);
   /// <summary>
   /// Recognises set-tier lines such as "(2) ..." or "3 Pieces Equipped", with an optional leading
   /// bullet or dash. Matching lines get a hanging bullet in DrawSetBonus.
   /// </summary>
   private static readonly Regex SetTierLine =
      new(@"^\s*(?:[•-]\s*)?(?:\(\d+\)|\d+\s+Pieces Equipped)", RegexOptions.IgnoreCase);

   /// <summary>
   /// Gates the styled renderer: the item must exist and have a non-blank name, because the name is
   /// the header title.
   /// </summary>
   public static bool CanRender(Item item)
   {
      return item is not null && !string.IsNullOrWhiteSpace(item.Name);
   }

   /// <summary>
   /// Returns the tooltip size for the styled layout. The height is never below the frame's minimum
   /// height for the item's style.
   /// </summary>
   public static Size Measure(Item item, Graphics graphics, int maxHeight)
   {
      // Saving and restoring the graphics state undoes the empty clip, so measuring leaves the
      // caller's Graphics as it was.
      GraphicsState saved = graphics.Save();
      try
      {
         // An empty clip suppresses all painting, so DrawContent can run purely to compute the
         // content bottom.
         graphics.SetClip(Rectangle.Empty);
         using var style = new HoverStyle();
         int width = Width;
         int contentBottom = DrawContent(item, graphics, new Rectangle(0, 0, width, 0), style, false);
         // FooterHeight plus IconGap matches the bottom margin reserved for the footer. When a single
         // column would be taller than maxHeight, the content is laid out again in two columns.
         if (contentBottom + ItemHoverFrameRenderer.FooterHeight + IconGap > maxHeight)
         {
            // In two-column mode the sections are laid out again, and the returned bottom is the
            // taller of the two columns.
            width = TwoColumnWidth;
            contentBottom = DrawContent(item, graphics, new Rectangle(0, 0, width, 0), style, true);
         }
         int height = contentBottom + ItemHoverFrameRenderer.FooterHeight + IconGap;
         return new Size(
            width,
            Math.Max(height, ItemHoverFrameRenderer.MinimumHeight(ItemHoverFrameRenderer.StyleFor(item))));
      }
      finally
      {
         graphics.Restore(saved);
      }
   }

   /// <summary>
   /// Sizes the legacy hover from its text, using the same offsets that DrawFallback uses to place
   /// content and footer. The width is always the single-column Width.
   /// </summary>
   public static Size MeasureFallback(Item item, Graphics graphics)
   {
      using var font = new Font(HoverFont.Family, 9.0f);
      using var effectTitleFont = new Font(HoverFont.Family, 9.0f, FontStyle.Bold);
      // MeasureLegacyHover returns only the summed text height. The top offset, footer band and
      // bottom gap are added here.
      int contentHeight = MeasureLegacyHover(item, graphics, font, effectTitleFont)
         + LegacyContentInset - 6 + ItemHoverFrameRenderer.FooterHeight + IconGap;
      return new Size(
         Width,
         Math.Max(contentHeight, ItemHoverFrameRenderer.MinimumHeight(ItemHoverFrameRenderer.StyleFor(item))));
   }

   /// <summary>
   /// Paints the preformatted hover text with plain GDI+ fonts inside the frame art, then the
   /// footer. Every font and brush made here is disposed on return.
   /// </summary>
   public static void DrawFallback(Item item, Graphics graphics, Rectangle bounds)
   {
      using var font = new Font(HoverFont.Family, 9.0f);
      using var effectTitleFont = new Font(HoverFont.Family, 9.0f, FontStyle.Bold);
      using var textBrush = new SolidBrush(LegacyTextColor);
      using var effectBrush = new SolidBrush(LegacyEffectColor);
      // The returned flag says whether frame art was drawn. DrawFooter uses it to choose between
      // the framed footer layout and the plain text layout.
      bool frameArtDrawn = ItemHoverFrameRenderer.Draw(
         graphics,
         bounds,
         BackgroundColor,
         ItemHoverFrameRenderer.StyleFor(item));
      DrawLegacyHover(item, graphics, font, effectTitleFont, textBrush, effectBrush,
         bounds.X + LegacyContentInset, bounds.Y + LegacyContentInset - 6);
      // Wraps the GDI+ font so DrawFooter can take the same TextFace-style parameter as the styled
      // path.
      using var footerFace = new GdiTextFace(font, false);
      DrawFooter(item, graphics, bounds, footerFace, textBrush, frameArtDrawn);
   }

   /// <summary>
   /// Paints the styled hover into bounds. bounds should come from Measure, because a width above
   /// Width switches DrawContent to two columns.
   /// </summary>
   public static void Draw(Item item, Graphics graphics, Rectangle bounds)
   {
      using var style = new HoverStyle();
      // Anti-aliasing is set before any painting, so the frame, bullets and bars are smoothed as
      // well as the text.
      graphics.SmoothingMode = SmoothingMode.AntiAlias;
      bool frameArtDrawn = ItemHoverFrameRenderer.Draw(
         graphics,
         bounds,
         BackgroundColor,
         ItemHoverFrameRenderer.StyleFor(item));
      // The column mode is chosen again from the width alone. A bounds width of 878 gives two
      // columns, and 471 gives one.
      DrawContent(item, graphics, bounds, style, bounds.Width > Width);
      DrawFooter(item, graphics, bounds, style.Body, style.Primary, frameArtDrawn);
   }

   /// <summary>
   /// Draws the header, then every section, and returns the bottom y of the content. In two-column
   /// mode the left column holds the header and sections before the break, and the right column
   /// starts at the header's top.
   /// </summary>
   private static int DrawContent(
      Item item,
      Graphics graphics,
      Rectangle bounds,
      HoverStyle style,
      bool twoColumns)
   {
      // Content is inset by one icon width from the left edge. Despite its name, headerX is the
      // left edge for every left-column section, not only the header.
      int headerX = bounds.X + IconSize;
      int top = bounds.Y + LegacyContentInset - 6;
      int headerBottom = DrawHeader(item, graphics, headerX, top, style);
      List<HoverSection> sections = BuildSections(item, graphics, style);
      // A break equal to sections.Count means everything stays in the left column, which is the
      // only outcome in single-column mode.
      int columnBreak = twoColumns
         ? FindColumnBreak(sections, graphics, headerBottom - top)
         : sections.Count;

      int leftY = headerBottom;
      for (int i = 0; i < columnBreak; i++)
      {
         // Each section returns the new y, so sections stack without knowing each other's heights.
         leftY = sections[i](headerX, leftY);
      }
      if (columnBreak == sections.Count)
      {
         // No right column is used, so no divider is drawn even in two-column mode.
         return leftY;
      }

      // The right column starts one ContentWidth plus the gap to the right of the left column.
      int rightX = headerX + ContentWidth + ColumnGap;
      int rightY = top;
      for (int i = columnBreak; i < sections.Count; i++)
      {
         rightY = sections[i](rightX, rightY);
      }

      int bottom = Math.Max(leftY, rightY);
      // The divider sits at the midpoint of the gap and runs from the content top to the lower of
      // the two columns.
      int dividerX = headerX + ContentWidth + ColumnGap / 2;
      graphics.DrawLine(ColumnDividerPen, dividerX, top, dividerX, bottom);
      return bottom;
   }

   /// <summary>
   /// A section draws at (x, y) and returns the y below its output. Returning y unchanged means the
   /// section was empty and took no space.
   /// </summary>
   private delegate int HoverSection(int x, int y);

   /// <summary>
   /// Builds the ordered list of section closures; the list order is the display order. The
   /// closures capture item, graphics and style, so they can be run once to measure and again to
   /// paint.
   /// </summary>
   private static List<HoverSection> BuildSections(Item item, Graphics graphics, HoverStyle style)
   {
      var sections = new List<HoverSection>
      {
         (x, y) => DrawLines(BuildRequirementLines(item), graphics, x, y, style.Body, style.Primary),
         (x, y) => DrawCharges(item, graphics, x, y, style),
         (x, y) => DrawArmor(item, graphics, x, y, style)
      };
      // The weapon stats section is only added for items whose type is Weapon, compared
      // case-insensitively.
      if (string.Equals(item.ItemType, "Weapon", StringComparison.OrdinalIgnoreCase))
      {
         sections.Add((x, y) => DrawLines(BuildWeaponLines(item), graphics, x, y, style.Body, style.Primary));
      }

      sections.Add((x, y) => DrawEffects(item.Effects, graphics, x, y, style));
      sections.Add((x, y) => DrawFiligrees(item.Filigrees, graphics, x, y, style));
      sections.Add((x, y) => DrawFiligreeSetBonuses(item, graphics, x, y, style));
      sections.Add((x, y) => DrawAugments(item.AugmentSlots, graphics, x, y, style));
      sections.Add((x, y) => DrawSetBonuses(item, graphics, x, y, style));
      sections.Add((x, y) => DrawPhysical(item, graphics, x, y, style));
      if (!string.IsNullOrWhiteSpace(item.Description))
      {
         // The free-text description goes last, in the secondary colour, and only when it is not
         // blank.
         sections.Add((x, y) => DrawLines(new[] { item.Description }, graphics, x, y, style.Body, style.Secondary));
      }

      return sections;
   }

   /// <summary>
   /// Picks the section index at which the right column begins, so that the taller column is as
   /// short as possible. The left column also carries the header height.
   /// </summary>
   private static int FindColumnBreak(
      List<HoverSection> sections,
      Graphics graphics,
      int headerHeight)
   {
      // Each section is measured once by running it at the origin under an empty clip.
      List<int> heights = sections
         .Select(section => MeasureSection(section, graphics))
         .ToList();
      int total = heights.Sum();
      int breakIndex = sections.Count;
      int best = int.MaxValue;
      int leftHeight = 0;
      // This tries every break point, including 0 (all sections on the right) and Count (all on
      // the left). For example, with heights 30, 20, 50 and a header of 40, the candidates are
      // 100, 70, 90 and 140, so the break is 1.
      for (int b = 0; b <= sections.Count; b++)
      {
         int rightHeight = total - leftHeight;
         int height = Math.Max(headerHeight + leftHeight, rightHeight);
         // The strict comparison keeps the earliest break when two break points give the same
         // height.
         if (height < best)
         {
            breakIndex = b;
            best = height;
         }
         if (b < sections.Count)
         {
            leftHeight += heights[b];
         }
      }
      return breakIndex;
   }

   /// <summary>
   /// Runs one section at (0, 0) with painting suppressed. The y it returns is therefore its
   /// height.
   /// </summary>
   private static int MeasureSection(HoverSection section, Graphics graphics)
   {
      GraphicsState saved = graphics.Save();
      try
      {
         graphics.SetClip(Rectangle.Empty);
         return section(0, 0);
      }
      finally
      {
         graphics.Restore(saved);
      }
   }

   /// <summary>
   /// Draws the icon, an optional enhancement badge and the centred title lines beside the icon. It
   /// returns the y below the header, which is at least the icon's bottom plus 4.
   /// </summary>
   private static int DrawHeader(
      Item item,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      int headerTop = y;
      DrawIcon(item, graphics, new Rectangle(x, y, IconSize, IconSize));
      int textX = x + IconSize + IconGap;
      // Title text uses the width left after the icon and a gap. A badge takes a further share
      // from the right.
      int textWidth = ContentWidth - IconSize - IconGap;
      string? badge = BuildEnhancementBadge(item);
      if (badge is not null)
      {
         int badgeWidth = (int)Math.Ceiling(style.Badge.MeasureWidth(graphics, badge));
         // The badge is right-aligned to the content edge, 4 pixels below the header top.
         style.Badge.Draw(graphics, badge, x + ContentWidth - badgeWidth, y + 4, style.Primary);
         textWidth -= badgeWidth + IconGap;
      }
      y += DrawCentered(item.Name, graphics, style.Title, style.Primary, textX, y, textWidth);
      string? subtitle = BuildSubtitle(item);
      if (!string.IsNullOrWhiteSpace(subtitle))
      {
         y += DrawCentered(subtitle, graphics, style.Body, style.Secondary, textX, y, textWidth);
      }
      if (item.IsMinorArtifact == true)
      {
         y += DrawCentered("Minor Artifact", graphics, style.Body, style.Sentience, textX, y, textWidth);
      }
      string? sentienceText = BuildSentienceText(item);
      if (!string.IsNullOrWhiteSpace(sentienceText))
      {
         y += DrawCentered(sentienceText, graphics, style.Body, style.Sentience, textX, y, textWidth);
      }
      if (item.EquipsTo?.Count > 0)
      {
         string equipsTo = "Equips to: " + string.Join(", ", item.EquipsTo);
         // The "Equips to:" line is right-aligned and drawn without wrapping. Unlike the lines
         // above it, it is not centred.
         style.Body.Draw(
            graphics,
            equipsTo,
            x + ContentWidth - style.Body.MeasureWidth(graphics, equipsTo),
            y + 2,
            style.Primary);
         y += style.Body.LineHeight + 2;
      }
      return Math.Max(y, headerTop + IconSize) + 4;
   }

   /// <summary>
   /// Picks the line shown under the title. Armor with a real armor type shows that type (with "
   /// Armor" added unless it is Docent), weapons show a display name for the subtype, and other
   /// items show the raw subtype. Armor whose type is blank or Undef falls through to the raw
   /// subtype.
   /// </summary>
   private static string? BuildSubtitle(Item item)
   {
      if (string.Equals(item.ItemType, "Armor", StringComparison.OrdinalIgnoreCase)
         && !string.IsNullOrWhiteSpace(item.ArmorType)
         && !string.Equals(item.ArmorType, "Undef", StringComparison.OrdinalIgnoreCase))
      {
         return string.Equals(item.ArmorType, "Docent", StringComparison.OrdinalIgnoreCase)
            ? item.ArmorType
            : item.ArmorType + " Armor";
      }
      if (!string.Equals(item.ItemType, "Weapon", StringComparison.OrdinalIgnoreCase))
      {
         return item.ItemSubType;
      }
      return ItemDisplayNames.WeaponType(item.ItemSubType);
   }

   /// <summary>
   /// Chooses one sentience line, in priority order: a socketed gem with a positive jewel id, then
   /// a minor artifact, then an item that only accepts sentience. Otherwise it returns null.
   /// </summary>
   private static string? BuildSentienceText(Item item)
   {
      ItemSentienceDetails? details = item.SentienceDetails;
      uint? jewelDid = details?.JewelDid;
      if (jewelDid is > 0)
      {
         // A sentient gem: surface which gem and its experience.
         string name = string.IsNullOrWhiteSpace(details!.PersonalityName)
            ? "Unknown" : details.PersonalityName!;
         // Experience comes from the sentience details first, then from the item's SentientXp, and
         // defaults to 0.
         int experience = details.Experience ?? item.SentientXp ?? 0;
         return $"Sentience: {name} (XP: {experience})";
      }
      if (item.IsMinorArtifact == true)
      {
         int experience = details?.Experience ?? item.SentientXp ?? 0;
         return $"Sentience (XP: {experience})";
      }
      if (details?.AcceptsSentience == true)
      {
         return "Accepts Sentience";
      }
      return null;
   }

   /// <summary>
   /// Yields the requirement and binding lines in a fixed order. Any field that is null or blank
   /// adds no line.
   /// </summary>
   private static IEnumerable<string> BuildRequirementLines(Item item)
   {
      if (!string.IsNullOrWhiteSpace(item.Proficiency))
      {
         yield return item.Proficiency + " Weapon Proficiency";
      }
      if (BuildArmorProficiency(item) is { } proficiency)
      {
         yield return proficiency;
      }
      if (!string.IsNullOrWhiteSpace(item.RaceExcludedAbsolute))
      {
         yield return "Race Absolutely Excluded: " + item.RaceExcludedAbsolute;
      }
      if (item.MinimumLevel is not null)
      {
         yield return $"Minimum Level: {item.MinimumLevel}";
      }
      if (item.AbsoluteMinimumLevel is not null)
      {
         yield return $"Absolute Minimum Level: {item.AbsoluteMinimumLevel}";
      }
      if (item.AugmentLevel is not null)
      {
         yield return $"Augment Level: {item.AugmentLevel}";
      }
      ItemBindingDetails? bindingDetails = item.BindingDetails;
      // A binding line is shown when the binding status is a bind type or either bind flag is set
      // in the details.
      if (item.Binding is BindingStatus.BindOnEquip or BindingStatus.BindOnPickup
         || bindingDetails?.BindsOnAcquire == true || bindingDetails?.BindsOnEquip == true)
      {
         // The account wording is chosen when the status is BindOnEquip or the details mark the
         // item as bound to account. Otherwise the line reads "Bound to Character".
         bool boundToAccount = item.Binding == BindingStatus.BindOnEquip
            || bindingDetails?.BoundToAccount == true;
         string suffix = boundToAccount ? "Bound to Account" : "Bound to Character";
         // The acquisition source takes precedence, so an item flagged both ways shows "(from
         // Acquisition)".
         if (bindingDetails?.BindsOnAcquire == true)
         {
            suffix += " (from Acquisition)";
         }
         else if (bindingDetails?.BindsOnEquip == true)
         {
            suffix += " (from Equip)";
         }
         yield return suffix;
      }
      if (item.IsExclusive == true)
      {
         yield return "Exclusive";
      }
      if (item.ClickySpell is not null)
      {
         yield return $"Caster Level: {item.ClickySpell.CasterLevel}";
      }
   }

   /// <summary>
   /// Only armor of type Light, Medium or Heavy gets a proficiency line, for example "Heavy Armor
   /// Proficiency".
   /// </summary>
   private static string? BuildArmorProficiency(Item item)
   {
      return string.Equals(item.ItemType, "Armor", StringComparison.OrdinalIgnoreCase)
         && item.ArmorType is "Light" or "Medium" or "Heavy"
         ? item.ArmorType + " Armor Proficiency"
         : null;
   }

   /// <summary>
   /// Returns a label such as "+5" for armor, shields and weapons with a positive enhancement
   /// value. A null or non-positive value, or a treasure type named Minor, gives no badge.
   /// </summary>
   private static string? BuildEnhancementBadge(Item item)
   {
      if (item.TreasureEnhancementValue is not > 0 || item.TreasureType.ToString() == "Minor")
      {
         return null;
      }

      bool isGear = string.Equals(item.ItemType, "Armor", StringComparison.OrdinalIgnoreCase)
         || string.Equals(item.ItemType, "Shield", StringComparison.OrdinalIgnoreCase)
         || string.Equals(item.ItemType, "Weapon", StringComparison.OrdinalIgnoreCase);

      return isGear ? $"+{item.TreasureEnhancementValue}" : null;
   }

   /// <summary>
   /// Draws the armor stat rows. Non-armor items, and armor without details, take no space.
   /// </summary>
   private static int DrawArmor(
      Item item,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      ItemArmorDetails? armor = item.ArmorDetails;
      if (armor is null || !string.Equals(item.ItemType, "Armor", StringComparison.OrdinalIgnoreCase))
      {
         return y;
      }

      int top = y;
      // Top padding is added before knowing whether any row will follow. The return below removes
      // it again when nothing was drawn.
      y += RowGap * 4;

      if (armor.TotalArmorBonus is { } armorBonus)
      {
         y += DrawLabeledValue(
            "Armor Bonus: ",
            FormatSigned(armorBonus),
            style.Bonus,
            graphics,
            x,
            y,
            style);
      }
      if (armor.MaxDexBonus is { } dexCap)
      {
         y += DrawLabeledValue(
            "Max Dex Bonus: ",
            dexCap.ToString(),
            style.Primary,
            graphics,
            x,
            y,
            style);
      }
      // The check penalty is only shown when it is negative, and 0 is skipped.
      if (armor.ArmorCheckPenalty is { } checkPenalty && checkPenalty < 0)
      {
         y += DrawLabeledValue(
            "Armor Check Penalty: ",
            checkPenalty.ToString(),
            style.Accent,
            graphics,
            x,
            y,
            style);
      }
      if (armor.SpellFailureChance is { } arcaneFailure && arcaneFailure > 0f)
      {
         // The spell failure value is scaled by 100 and rounded, so 0.15 is shown as "15%".
         y += DrawLabeledValue(
            "Spell Failure: ",
            $"{Math.Round(arcaneFailure * 100f):0}%",
            style.Accent,
            graphics,
            x,
            y,
            style);
      }

      // When no row was drawn, y is still top plus the padding, so the section returns top and
      // takes no space at all.
      return y == top + RowGap * 4 ? top : y + 2;
   }

   /// <summary>
   /// Draws a label in the primary colour followed by a value in the given brush. Both are laid out
   /// as one wrapped paragraph.
   /// </summary>
   private static int DrawLabeledValue(
      string label,
      string value,
      Brush valueBrush,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      return DrawRuns(
         new[]
         {
            new TextRun(label, style.Body, style.Primary),
            new TextRun(value, style.Body, valueBrush)
         },
         graphics,
         x,
         y,
         ContentWidth);
   }

   /// <summary>
   /// Adds an explicit plus sign to non-negative values: 3 gives "+3", 0 gives "+0", and -2 stays
   /// "-2".
   /// </summary>
   private static string FormatSigned(int value)
   {
      return value < 0 ? value.ToString() : $"+{value}";
   }

   /// <summary>
   /// Maps full ability names to three-letter abbreviations. The match is exact and case-sensitive,
   /// and any other string is returned unchanged.
   /// </summary>
   private static string AbilityAbbreviation(string ability)
   {
      return ability switch
      {
         "Strength" => "STR",
         "Dexterity" => "DEX",
         "Constitution" => "CON",
         "Intelligence" => "INT",
         "Wisdom" => "WIS",
         "Charisma" => "CHA",
         _ => ability,
      };
   }

   /// <summary>
   /// Yields the weapon stat lines. A weapon item without weapon details yields nothing.
   /// </summary>
   private static IEnumerable<string> BuildWeaponLines(Item item)
   {
      ItemWeaponDetails? weapon = item.WeaponDetails;
      if (weapon is null)
      {
         yield break;
      }

      string? damageExpression = weapon.RawDamageExpression;
      if (!string.IsNullOrWhiteSpace(damageExpression))
      {
         // A dice multiplier wraps the expression, so 1.5 with "1d8" gives "1.50[1d8]". An
         // enhancement bonus of 2 then adds " + 2", followed by any damage type names.
         string damage = weapon.BaseDamageDiceMultiplier is { } multiplier
            ? $"{multiplier:0.00}[{damageExpression}]"
            : damageExpression;
         string enhancement = weapon.EnhancementBonus is > 0
            ? $" + {weapon.EnhancementBonus}"
            : string.Empty;
         var types = ItemDisplayNames.DamageTypes(weapon.DamageTypes).ToList();
         string typeText = types.Count > 0 ? " " + string.Join(", ", types) : string.Empty;
         yield return "Damage: " + damage + enhancement + typeText;
      }

      if (weapon.CriticalThreatRange is not null || weapon.CriticalMultiplier is not null)
      {
         // The threat range counts extra faces below 20 and is clamped at 0. Threat 1 gives "(10%)
         // 19-20", threat 0 gives "(5%) 20", and the multiplier defaults to 2.
         int threat = Math.Max(0, weapon.CriticalThreatRange ?? 0);
         string roll = threat == 0 ? "20" : $"{20 - threat}-20";
         yield return $"Critical Roll: ({(threat + 1) * 5}%) {roll} / x{weapon.CriticalMultiplier ?? 2}";
      }
      if (weapon.AttackAbilities?.Count > 0)
      {
         yield return "Attack Mod: " + string.Join(", ", weapon.AttackAbilities.Select(AbilityAbbreviation));
      }
      if (weapon.DamageAbilities?.Count > 0)
      {
         yield return "Damage Mod: " + string.Join(", ", weapon.DamageAbilities.Select(AbilityAbbreviation));
      }
   }

   /// <summary>
   /// Draws a green charge bar with the count centred over it. Items without a positive MaxCharges
   /// take no space.
   /// </summary>
   private static int DrawCharges(
      Item item,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      if (item.MaxCharges is not > 0)
      {
         return y;
      }
      string text = $"{item.Charges ?? 0} / {item.MaxCharges} Charges";
      if (item.RechargesPerDay is not null)
      {
         text += $"(Recharged/Day: {item.RechargesPerDay})";
      }

      // The bar is one body line tall plus a gap above and below the text. The text is drawn 2
      // pixels down so it sits inside the bar.
      var bar = new Rectangle(x, y + RowGap, ContentWidth, style.Body.LineHeight + RowGap * 2);
      // Missing current charges count as 0, so "0 / 5 Charges" shows an empty bar.
      DrawBar(graphics, bar, Fraction(item.Charges ?? 0, item.MaxCharges.Value), ChargesBarTop, ChargesBarBottom);
      DrawCentered(text, graphics, style.Body, style.Primary, x, y + RowGap * 2);
      return bar.Bottom + RowGap * 3;
   }

   /// <summary>
   /// Fills the track, then the left share of the bar for the given fraction, then the outline. The
   /// gradient spans the whole bar, so its colours stay the same at every fill level.
   /// </summary>
   private static void DrawBar(Graphics graphics, Rectangle bar, float fraction, Color top, Color bottom)
   {
      graphics.FillRectangle(BarTrackBrush, bar);
      // The fraction is clamped to 0 to 1 before rounding. For example, 0.4 of a 375-pixel bar
      // fills 150 pixels.
      int fillWidth = (int)Math.Round(bar.Width * Math.Clamp(fraction, 0f, 1f));
      if (fillWidth > 0)
      {
         var fill = new Rectangle(bar.X, bar.Y, fillWidth, bar.Height);
         using var gradient = new LinearGradientBrush(bar, top, bottom, LinearGradientMode.Vertical);
         graphics.FillRectangle(gradient, fill);
      }
      // Width and height are reduced by one because DrawRectangle outlines one pixel beyond the
      // given size.
      graphics.DrawRectangle(BarOutlinePen, bar.X, bar.Y, bar.Width - 1, bar.Height - 1);
   }

   /// <summary>
   /// Returns the wrapped height of the text at the given width, as the line count times the face's
   /// line height. The run's brush is never used because the lines are only counted.
   /// </summary>
   private static int MeasureCentered(string text, Graphics graphics, TextFace face, int width)
   {
      if (string.IsNullOrWhiteSpace(text))
      {
         return 0;
      }
      return LayOut(new[] { new TextRun(text, face, null!) }, graphics, width).Count * face.LineHeight;
   }

   /// <summary>
   /// Guards the division, so a zero or negative maximum gives an empty bar instead of dividing by
   /// zero.
   /// </summary>
   private static float Fraction(long current, long maximum)
   {
      return maximum > 0 ? (float)current / maximum : 0f;
   }

   /// <summary>
   /// Builds the durability and material lines. A current durability equal to uint.MaxValue
   /// suppresses the whole section.
   /// </summary>
   private static IEnumerable<string> BuildPhysicalLines(Item item)
   {
      ItemPhysicalDetails? physical = item.PhysicalDetails;
      var lines = new List<string>();
      if (physical is not null && physical.CurrentDurability == uint.MaxValue)
      {
         return lines;
      }

      if (physical?.CurrentDurability is not null)
      {
         // A missing maximum falls back to the current value, so the text reads as full, for
         // example "40 / 40".
         lines.Add($"Durability: {physical.CurrentDurability} / {physical.MaximumDurability ?? physical.CurrentDurability}");
      }
      // The material name is preferred. Without one, a positive material id is shown as eight hex
      // digits, so 26 becomes "0x0000001A".
      string? material = string.IsNullOrWhiteSpace(physical?.MaterialName)
         ? physical?.MaterialId is > 0 ? $"0x{physical.MaterialId:X8}" : null
         : physical.MaterialName;
      if (!string.IsNullOrWhiteSpace(material) || physical?.Hardness is not null)
      {
         // A hardness value with no material still gets a line, as "Unknown (Hardness: n)".
         string text = material ?? "Unknown";
         if (physical?.Hardness is not null)
         {
            text += $" (Hardness: {physical.Hardness})";
         }
         lines.Add(text);
      }
      return lines;
   }

   /// <summary>
   /// Draws the physical lines centred. When durability is known, a blue bar is drawn behind all
   /// the lines, sized from their measured wrapped heights.
   /// </summary>
   private static int DrawPhysical(
      Item item,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      var lines = BuildPhysicalLines(item).ToList();
      if (lines.Count == 0)
      {
         return y;
      }

      ItemPhysicalDetails? physical = item.PhysicalDetails;
      if (physical?.CurrentDurability is { } current)
      {
         uint maximum = physical.MaximumDurability ?? current;
         // The bar height is the summed wrapped height of the lines, so the bar covers every line
         // even when one of them wraps.
         int barHeight = lines.Sum(line => MeasureCentered(line, graphics, style.Body, ContentWidth));
         var bar = new Rectangle(x, y + RowGap, ContentWidth, barHeight + RowGap * 2);
         DrawBar(graphics, bar, Fraction(current, maximum), DurabilityBarTop, DurabilityBarBottom);
         y += RowGap * 2;
         foreach (string line in lines)
         {
            y += DrawCentered(line, graphics, style.Body, style.Primary, x, y);
         }
         return bar.Bottom + RowGap * 4;
      }

      foreach (string line in lines)
      {
         y += DrawCentered(line, graphics, style.Body, style.Primary, x, y);
      }
      return y + RowGap * 4;
   }

   /// <summary>
   /// Draws the "Effects" heading and one bulleted paragraph per named effect. It takes no space
   /// when no effect has a name.
   /// </summary>
   private static int DrawEffects(
      IEnumerable<TroveItemEffect>? effects,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      var values = effects?.Where(effect => !string.IsNullOrWhiteSpace(effect.Name)).ToList();
      if (values?.Count is not > 0)
      {
         return y;
      }

      y = DrawHeading("Effects", graphics, x, y, style);
      foreach (TroveItemEffect effect in values)
      {
         // Empty "()" pairs, together with any whitespace before them, are removed from names and
         // descriptions before display.
         string name = NormalizeDisplayText(effect.Name) ?? string.Empty;
         string? description = NormalizeDisplayText(effect.Description);
         var runs = new List<TextRun>();
         if (string.IsNullOrWhiteSpace(description))
         {
            runs.Add(new TextRun(name, style.Effect, style.Primary));
         }
         else
         {
            runs.Add(new TextRun(name + ": ", style.Effect, style.Primary));
            runs.Add(new TextRun(description, style.Effect, style.EffectDescription));
         }
         // The triangle sits in the first-line indent. Wrapped lines go back to x, so the text
         // hangs left of the bullet.
         DrawTriangleBullet(graphics, x + RowGap * 2, y, style.Effect.LineHeight, style.Accent);
         y += DrawRuns(runs, graphics, x, y, ContentWidth, BulletIndent);
      }
      return y + 4;
   }

   /// <summary>
   /// Lists named augment slots. Each slot name is coloured by the slot's colour and is followed by
   /// the socketed effect name, or "Empty" when nothing is socketed.
   /// </summary>
   private static int DrawAugments(
      IEnumerable<Slot>? slots,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      var augments = slots?.Where(slot => !string.IsNullOrWhiteSpace(slot.Name)).ToList();
      if (augments?.Count is not > 0)
      {
         return y;
      }

      y = DrawHeading("Augments", graphics, x, y, style);
      foreach (Slot slot in augments)
      {
         // This brush is created and disposed per slot, so it must not be kept in any run past
         // this iteration.
         using var colorBrush = new SolidBrush(GetAugmentColor(slot.Color));
         var runs = new List<TextRun>
         {
            new(slot.Name + ": ", style.Body, colorBrush),
            new(slot.Effect?.Name ?? "Empty", style.Body, style.Primary)
         };
         y += DrawRuns(runs, graphics, x, y, ContentWidth);
      }
      return y + 4;
   }

   /// <summary>
   /// Lists named filigrees. Each description is indented 10 pixels and wrapped in the filigree
   /// description colour.
   /// </summary>
   private static int DrawFiligrees(
      IEnumerable<Filigree>? filigrees,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      var values = filigrees?.Where(filigree => !string.IsNullOrWhiteSpace(filigree.Name)).ToList();
      if (values?.Count is not > 0)
      {
         return y;
      }

      y = DrawHeading("Filigrees", graphics, x, y, style);
      foreach (Filigree filigree in values)
      {
         y += DrawWrapped(filigree.Name, graphics, style.Body, style.Primary, x, y, ContentWidth);
         if (!string.IsNullOrWhiteSpace(filigree.Description))
         {
            y += DrawWrapped(filigree.Description, graphics, style.Body, style.FiligreeDescription,
               x + BulletIndent - 1, y, ContentWidth - (BulletIndent - 1));
         }
      }
      return y + 4;
   }

   /// <summary>
   /// Maps a slot colour name, case-insensitively, to its display colour. Unknown or null names use
   /// the primary text colour.
   /// </summary>
   private static Color GetAugmentColor(string? color)
   {
      return color?.ToLowerInvariant() switch
      {
         "red" => Color.FromArgb(232, 97, 82),        // #E86152
         "orange" => Color.FromArgb(235, 157, 71),    // #EB9D47
         "yellow" => Color.FromArgb(255, 222, 33),    // #FFDE21
         "green" => Color.FromArgb(106, 205, 100),    // #6ACD64
         "blue" => Color.FromArgb(91, 173, 235),      // #5BADEB
         "purple" => Color.FromArgb(192, 131, 230),   // #C083E6
         "colorless" => Color.FromArgb(205, 205, 205),// #CDCDCD
         _ => PrimaryTextColor
      };
   }

   /// <summary>
   /// Draws each non-blank line wrapped, with a row gap after each line and two more at the end. It
   /// takes no space if every line is blank.
   /// </summary>
   private static int DrawLines(
      IEnumerable<string>? lines,
      Graphics graphics,
      int x,
      int y,
      TextFace bodyFont,
      Brush bodyBrush)
   {
      var values = lines?.Where(line => !string.IsNullOrWhiteSpace(line)).ToList();
      if (values?.Count is not > 0)
      {
         return y;
      }

      foreach (string line in values)
      {
         y += DrawWrapped(line, graphics, bodyFont, bodyBrush, x, y, ContentWidth) + RowGap;
      }
      return y + RowGap * 2;
   }

   /// <summary>
   /// Draws up to two item set bonuses under one heading. Unlike filigree sets, every line uses the
   /// primary brush, so no tier is highlighted.
   /// </summary>
   private static int DrawSetBonuses(
      Item item,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      bool hasSet1 = HasSetBonus(item.SetBonus1Name, item.SetBonus1Description);
      bool hasSet2 = HasSetBonus(item.SetBonus2Name, item.SetBonus2Description);
      if (!hasSet1 && !hasSet2)
      {
         return y;
      }

      y = DrawHeading("Set Bonuses", graphics, x, y, style);
      if (hasSet1)
      {
         y = DrawSetBonus(item.SetBonus1Name!,
                          ExpandSetBonusLines(item.SetBonus1Description),
                          _ => style.Primary, graphics, x, y, style);
      }
      if (hasSet2)
      {
         y = DrawSetBonus(item.SetBonus2Name!,
                          ExpandSetBonusLines(item.SetBonus2Description),
                          _ => style.Primary, graphics, x, y, style);
      }
      return y;
   }

   /// <summary>
   /// A set counts as present only if it has a name and at least one non-blank line after the
   /// description is expanded.
   /// </summary>
   private static bool HasSetBonus(string? name, IEnumerable<string>? description)
   {
      return !string.IsNullOrWhiteSpace(name) && ExpandSetBonusLines(description).Any();
   }

   /// <summary>
   /// Draws a set bonus: name, then each threshold bonus on its own wrapped line,
   /// with tier markers (2)/(3)/3 Pieces Equipped getting a hanging bullet. brushFor
   /// chooses a line's color, allowing the piece counts that have been reached to be
   /// highlighted.
   /// </summary>
   private static int DrawSetBonus(
      string name,
      IEnumerable<string> lines,
      Func<string, Brush> brushFor,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      // The set name is drawn in the accent colour with a colon appended.
      y += DrawWrapped(name + ":", graphics, style.Body, style.Accent, x, y, ContentWidth);
      foreach (string line in lines)
      {
         if (SetTierLine.IsMatch(line))
         {
            // An existing bullet or dash is stripped so the tier line is not bulleted twice. The
            // unmodified line is still what brushFor receives.
            string text = Regex.Replace(line, @"^\s*[•-]\s*", string.Empty);
            y += DrawWrapped("•  " + text, graphics, style.Body, brushFor(line),
               x + 6, y, ContentWidth - 6);
         }
         else
         {
            y += DrawWrapped(line, graphics, style.Body, brushFor(line), x, y, ContentWidth);
         }
      }
      return y + RowGap * 4;
   }

   /// <summary>
   /// Draws each named filigree set bonus. Tier lines whose piece count is met by the item's
   /// filigrees are highlighted in the active colour.
   /// </summary>
   private static int DrawFiligreeSetBonuses(
      Item item,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      foreach (ItemSetBonus setBonus in item.FiligreeSetBonuses ?? Enumerable.Empty<ItemSetBonus>())
      {
         List<string> lines = ExpandSetBonusLines(setBonus.Description).ToList();
         if (string.IsNullOrWhiteSpace(setBonus.Name) || lines.Count == 0)
         {
            continue;
         }

         int equippedCount = GetEquippedFiligreeCount(item.Filigrees, setBonus.Name!);
         y = DrawSetBonus(
            setBonus.Name!,
            lines,
            line => IsActiveSetBonusLine(line, equippedCount) ? style.ActiveSetBonus : style.Primary,
            graphics,
            x,
            y,
            style);
      }
      return y;
   }

   /// <summary>
   /// The number of equipped pieces for a set name. A filigree whose name lists
   /// several sets separated by "/" counts towards each of them.
   /// </summary>
   private static int GetEquippedFiligreeCount(
      IEnumerable<Filigree>? filigrees,
      string setName)
   {
      if (filigrees is null)
      {
         return 0;
      }
      // The set part of a filigree name is the text before the first colon. For example,
      // "Alpha/Beta: Ruby" counts once for Alpha and once for Beta, compared case-insensitively.
      return filigrees
         .Select(filigree => filigree.Name?.Split(':')[0].Trim())
         .Where(name => !string.IsNullOrWhiteSpace(name))
         .SelectMany(name => name!.Split('/').Select(part => part.Trim()))
         .Count(name => string.Equals(name, setName, StringComparison.OrdinalIgnoreCase));
   }

   /// <summary>
   /// Reads the required piece count from "(n)" or "n Pieces Equipped:" and compares it with the
   /// equipped count. For example, "(3) ..." with 3 pieces is active. This pattern needs the colon
   /// after "Equipped", which SetTierLine does not.
   /// </summary>
   private static bool IsActiveSetBonusLine(string line, int equippedCount)
   {
      Match match = Regex.Match(
         line ?? string.Empty,
         @"^\s*(?:[•-]\s*)?(?:\((\d+)\)|(\d+)\s+Pieces Equipped:)",
         RegexOptions.IgnoreCase);
      if (!match.Success)
      {
         return false;
      }
      // Group 1 holds the parenthesised count and group 2 the "Pieces Equipped" count; exactly one
      // of them matches.
      int required = int.Parse(match.Groups[1].Success ? match.Groups[1].Value : match.Groups[2].Value);
      return required <= equippedCount;
   }

   /// <summary>
   /// Turns description entries into trimmed, non-blank lines. A literal backslash-n inside an
   /// entry is treated as a line break. Null input gives an empty sequence.
   /// </summary>
   private static IEnumerable<string> ExpandSetBonusLines(IEnumerable<string>? descriptions)
   {
      return descriptions?
         .Where(description => !string.IsNullOrWhiteSpace(description))
         .SelectMany(description => description.Replace("\\n", "\n").Split('\n'))
         .Select(line => line.Trim())
         .Where(line => !string.IsNullOrWhiteSpace(line)) ?? Enumerable.Empty<string>();
   }

   /// <summary>
   /// Blank or null values are returned unchanged. Otherwise every "()", with the whitespace before
   /// it, is removed, and the result is trimmed.
   /// </summary>
   private static string? NormalizeDisplayText(string? value)
   {
      return string.IsNullOrWhiteSpace(value) ? value : Regex.Replace(value, @"\s*\(\)", string.Empty).Trim();
   }

   /// <summary>
   /// Draws a centred heading with a 2-pixel gap above it, and returns the y below the heading.
   /// </summary>
   private static int DrawHeading(
      string text,
      Graphics graphics,
      int x,
      int y,
      HoverStyle style)
   {
      return y + RowGap * 2 + DrawCentered(text, graphics, style.Heading, style.Primary,
         x, y + RowGap * 2);
   }

   /// <summary>
   /// Centres the text across the full ContentWidth.
   /// </summary>
   private static int DrawCentered(string text, Graphics graphics, TextFace face, Brush brush, int x, int y)
   {
      return DrawCentered(text, graphics, face, brush, x, y, ContentWidth);
   }

   /// <summary>
   /// Wraps the text at the width and centres each line on its own visible ink width. Blank text
   /// takes no space.
   /// </summary>
   private static int DrawCentered(string text, Graphics graphics, TextFace face, Brush brush, int x, int y, int width)
   {
      if (string.IsNullOrWhiteSpace(text))
      {
         return 0;
      }
      var run = new TextRun(text, face, brush);
      return DrawTextLines(LayOut(new[] { run }, graphics, width), graphics, x, y, width, face.LineHeight, centered: true);
   }

   /// <summary>
   /// Fills a right-pointing triangle 5 pixels wide and 8 tall, centred vertically on the first
   /// line.
   /// </summary>
   private static void DrawTriangleBullet(Graphics graphics, int x, int y, int lineHeight, Brush brush)
   {
      float centerY = y + lineHeight / 2f;
      var triangle = new[]
      {
         new PointF(x, centerY - 4f),
         new PointF(x + 5f, centerY),
         new PointF(x, centerY + 4f)
      };
      graphics.FillPolygon(brush, triangle);
   }

   /// <summary>
   /// Lays out runs of mixed faces and brushes as one left-aligned paragraph. Every line advances
   /// by the tallest face's line height.
   /// </summary>
   private static int DrawRuns(
      IReadOnlyList<TextRun> runs,
      Graphics graphics,
      int x,
      int y,
      int width,
      int firstLineIndent = 0)
   {
      int lineHeight = runs.Max(run => run.Face.LineHeight);
      return DrawTextLines(LayOut(runs, graphics, width, firstLineIndent), graphics, x, y, width, lineHeight, centered: false);
   }

   /// <summary>
   /// Splits the text on real or literal "\n" breaks and wraps each segment left-aligned. A blank
   /// segment still takes one line height, so blank lines are kept.
   /// </summary>
   private static int DrawWrapped(
      string? text,
      Graphics graphics,
      TextFace face,
      Brush brush,
      int x,
      int y,
      int width)
   {
      if (text is null)
      {
         return 0;
      }
      int height = 0;
      foreach (string segment in (text ?? string.Empty).Replace("\\n", "\n").Split('\n'))
      {
         height += string.IsNullOrWhiteSpace(segment)
            ? face.LineHeight
            : DrawRuns(new[] { new TextRun(segment, face, brush) }, graphics, x, y + height, width);
      }
      return height;
   }

   /// <summary>
   /// One span of text with its face and brush. LayOut may split a run across lines.
   /// </summary>
   private readonly struct TextRun
   {
      public readonly string Text;
      public readonly TextFace Face;
      public readonly Brush Brush;

      public TextRun(string text, TextFace face, Brush brush)
      {
         Text = text;
         Face = face;
         Brush = brush;
      }
   }

   /// <summary>
   /// One wrapped line. Width is the advance position after its last segment and decides where the
   /// next text is placed. InkWidth ignores trailing spaces and is what centring uses.
   /// </summary>
   private sealed class TextLine
   {
      public float Width;
      public float InkWidth;
      public readonly List<LineSegment> Segments = new();

      /// <summary>
      /// Empty text is ignored so that wrapping never creates empty segments. Each call overwrites
      /// both widths, because segments are added left to right.
      /// </summary>
      public void Add(TextRun run, string text, float x, Graphics graphics)
      {
         if (string.IsNullOrEmpty(text))
         {
            return;
         }
         Segments.Add(new LineSegment { Run = run, Text = text, X = x });
         Width = x + run.Face.MeasureWidth(graphics, text);
         InkWidth = x + run.Face.MeasureInkWidth(graphics, text.TrimEnd());
      }
   }

   /// <summary>
   /// A piece of one run placed on a line, with X measured from the line's start.
   /// </summary>
   private sealed class LineSegment
   {
      public TextRun Run;
      public string Text = string.Empty;
      public float X;
   }

   /// <summary>
   /// Greedy word wrap using the measured proportional widths. Width is the advance
   /// width used while placing text; InkWidth is the visible width used for centering.
   /// </summary>
   private static List<TextLine> LayOut(
      IReadOnlyList<TextRun> runs,
      Graphics graphics,
      int width,
      int firstLineIndent = 0)
   {
      // There is always at least one line, which starts at the first-line indent.
      var lines = new List<TextLine>();
      var current = new TextLine { Width = firstLineIndent };
      lines.Add(current);

      foreach (TextRun run in runs)
      {
         string pending = string.Empty;
         // A run continues on the current line where the previous run ended.
         float pendingX = current.Width;

         // Text is taken one token at a time, where a token is a word with its trailing spaces or
         // a stretch of pure whitespace.
         foreach (Match match in Token.Matches(run.Text ?? string.Empty))
         {
            string updated = pending + match.Value;
            float fit = run.Face.MeasureInkWidth(graphics, updated.TrimEnd());
            // The line is broken only when something is already on it. A single word wider than
            // the whole width stays on its own line instead of looping.
            if (pendingX + fit > width && (pending.Length > 0 || pendingX > 0))
            {
               current.Add(run, pending, pendingX, graphics);
               current = new TextLine();
               lines.Add(current);
               pendingX = 0;
               // Whitespace that triggered a break is dropped, so wrapped lines never start with
               // spaces.
               pending = string.IsNullOrWhiteSpace(match.Value) ? string.Empty : match.Value;
               continue;
            }
            pending = updated;
         }
         // Whatever is still pending is placed on the current line before the next run starts.
         current.Add(run, pending, pendingX, graphics);
      }
      return lines;
   }

   private static readonly Regex Token = new(@"\S+\s*|\s+");

   /// <summary>
   /// Draws each laid-out line at consecutive line heights and returns the total height, which is
   /// the line count times lineHeight.
   /// </summary>
   private static int DrawTextLines(List<TextLine> lines, Graphics graphics, int x, int y, int width, int lineHeight, bool centered)
   {
      int drawY = y;
      foreach (TextLine line in lines)
      {
         // Centring uses the ink width and is floored. For example, width 375 and ink width 120
         // give an indent of 127.
         float indent = centered ? MathF.Floor(Math.Max(0, (width - line.InkWidth) / 2f)) : 0f;
         foreach (LineSegment segment in line.Segments)
         {
            segment.Run.Face.Draw(graphics, segment.Text, x + indent + segment.X, drawY, segment.Run.Brush);
         }
         drawY += lineHeight;
      }
      return drawY - y;
   }

   /// <summary>
   /// Wraps with GDI+ at the given width after turning literal "\n" into line breaks. It returns
   /// the measured height, rounded up.
   /// </summary>
   private static int DrawWrappedGdi(string text, Graphics graphics, Font font, Brush brush, int x, int y, int width)
   {
      text = text?.Replace("\\n", "\n");
      SizeF size = graphics.MeasureString(text, font, width);
      graphics.DrawString(text, font, brush, new RectangleF(x, y, width, size.Height));
      return (int)Math.Ceiling(size.Height);
   }

   /// <summary>
   /// Paints the preformatted hover text. The first line is a centred title, and the "Equips to:"
   /// line is moved to the right edge just below the title. Each remaining line is drawn in order.
   /// </summary>
   private static int DrawLegacyHover(Item item, Graphics graphics, Font font, Font effectTitleFont, Brush textBrush, Brush effectBrush, int x, int y)
   {
      bool previousWasIndented = false;
      int top = y;
      List<string> lines = SplitLegacyHoverLines(item?.Hover).ToList();
      string title = lines.FirstOrDefault() ?? string.Empty;
      string? equipsTo = lines.FirstOrDefault(line =>
         line.StartsWith("Equips to:", StringComparison.OrdinalIgnoreCase));
      if (!string.IsNullOrWhiteSpace(title))
      {
         SizeF size = graphics.MeasureString(title, font);
         graphics.DrawString(title, font, textBrush, x + (LegacyContentWidth - size.Width) / 2, y);
         y += font.Height;
      }

      foreach (string rawLine in lines.Skip(1))
      {
         if (string.Equals(rawLine, equipsTo, StringComparison.Ordinal))
         {
            continue;
         }

         // Lines beginning with "BoundToAccount" are replaced with fixed readable wording.
         string line = rawLine.StartsWith("BoundToAccount", StringComparison.OrdinalIgnoreCase)
            ? "Bound to Account (from Acquisition)"
            : rawLine;
         // A "- " line starts an effect. Lines after it that begin with whitespace keep the effect
         // colour, and any other line resets it, including an empty line, whose first character is
         // '\0'.
         if (line.StartsWith("- ", StringComparison.Ordinal))
         {
            previousWasIndented = true;
         }
         else if (!char.IsWhiteSpace(line.FirstOrDefault()))
         {
            previousWasIndented = false;
         }

         if (line.StartsWith("- ", StringComparison.Ordinal))
         {
            y += DrawLegacyEffect(line, graphics, font, effectTitleFont, textBrush, effectBrush, x, y);
         }
         else
         {
            y += DrawWrappedGdi(line.Trim(), graphics, font,
               previousWasIndented ? effectBrush : textBrush,
               x, y, LegacyContentWidth);
         }
      }

      // This is drawn after the loop at top + font height, so it shares the row under the title
      // instead of adding height.
      if (!string.IsNullOrWhiteSpace(equipsTo))
      {
         SizeF size = graphics.MeasureString(equipsTo, font);
         graphics.DrawString(equipsTo, font, textBrush,
            x + LegacyContentWidth - size.Width, top + font.Height);
      }
      return y;
   }

   /// <summary>
   /// Sums the wrapped heights of every line except the "Equips to:" line, including the title
   /// line.
   /// </summary>
   private static int MeasureLegacyHover(Item item, Graphics graphics, Font font, Font effectTitleFont)
   {
      List<string> lines = SplitLegacyHoverLines(item?.Hover).ToList();
      string? equipsTo = lines.FirstOrDefault(line =>
         line.StartsWith("Equips to:", StringComparison.OrdinalIgnoreCase));
      return lines.Where(line => line != equipsTo).Sum(line =>
         (int)Math.Ceiling(graphics.MeasureString(line.Trim(), font, LegacyContentWidth).Height));
   }

   /// <summary>
   /// Carriage returns are dropped before splitting. Null text gives a single empty line.
   /// </summary>
   private static IEnumerable<string> SplitLegacyHoverLines(string? text)
   {
      return (text ?? string.Empty).Replace("\r", string.Empty).Split('\n');
   }

   /// <summary>
   /// Draws an effect line with its title, up to and including the first colon, in the bold font.
   /// The description follows on the same line when both fit in the legacy width, and otherwise
   /// wraps below it, indented by 10.
   /// </summary>
   private static int DrawLegacyEffect(
      string line,
      Graphics graphics,
      Font font,
      Font titleFont,
      Brush titleBrush,
      Brush descriptionBrush,
      int x,
      int y)
   {
      int separator = line.IndexOf(':');
      if (separator < 0)
      {
         // With no colon there is no title, so the whole line is wrapped in the description
         // colour.
         return DrawWrappedGdi(line, graphics, font, descriptionBrush, x, y, LegacyContentWidth);
      }
      string title = line[..(separator + 1)];
      string description = line[(separator + 1)..].TrimStart();
      float titleWidth = graphics.MeasureString(title, titleFont).Width;
      graphics.DrawString(title, titleFont, titleBrush, x, y);
      if (titleWidth + graphics.MeasureString(description, font).Width <= LegacyContentWidth)
      {
         graphics.DrawString(" " + description, font, descriptionBrush, x + titleWidth, y);
         return Math.Max(font.Height, titleFont.Height);
      }
      // The width 381 is the legacy width of 391 minus the 10-pixel indent.
      return titleFont.Height + DrawWrappedGdi(description, graphics, font, descriptionBrush,
         x + 10, y + titleFont.Height, 381);
   }

   /// <summary>
   /// 471 - 2 × 48 = 375. This width is shared by the header and by every section column.
   /// </summary>
   private static int ContentWidth => Width - IconSize * 2;

   /// <summary>
   /// Draws the base value and the weight. With frame art they go into the frame's left and right
   /// footer boxes; without it they are plain text 44 pixels above the bottom edge.
   /// </summary>
   private static void DrawFooter(
      Item item,
      Graphics graphics,
      Rectangle bounds,
      TextFace face,
      Brush brush,
      bool frameArtDrawn)
   {
      int bottom = bounds.Bottom - 44;
      // Copper value is divided by 1000 to get whole platinum, so 12345 copper gives 12.
      uint platinum = item is not null && item.BaseValueCopper > 0 ? item.BaseValueCopper / 1000 : 0u;

      if (frameArtDrawn)
      {
         ItemHoverFrameRenderer.GetFooterTextRects(bounds, ItemHoverFrameRenderer.StyleFor(item),
            out Rectangle left, out Rectangle right);
         Image? platinumImage = platinum > 0 ? IconImageCache.Platinum : null;
         string smallerCoins = FormatSmallerCoins(item?.BaseValueCopper ?? 0);
         // With 12345 copper this reads "Base Value: 12", then the platinum icon or " pp", then "
         // 3 gp 4 sp 5 cp". Zero copper reads "Base Value: unknown".
         string valueText = platinum > 0
            ? $"Base Value: {platinum:N0}{(platinumImage is null ? " pp" : string.Empty)}"
            : smallerCoins.Length > 0
               ? "Base Value:"
               : "Base Value: unknown";
         float textY = left.Y + (left.Height - face.LineHeight) / 2f;
         float textX = left.X + 8f;

         face.Draw(graphics, valueText, textX, textY, brush);
         textX += face.MeasureWidth(graphics, valueText);
         if (platinumImage is not null)
         {
            // The platinum icon is a square as tall as the footer box. The coin text continues
            // after it.
            int imageSize = left.Height;
            graphics.DrawImage(platinumImage, new RectangleF(textX, left.Y, imageSize, imageSize));
            textX += imageSize;
         }
         if (smallerCoins.Length > 0)
         {
            face.Draw(graphics, smallerCoins, textX, textY, brush);
         }

         if (item?.Weight is { } weight)
         {
            string weightText = FormatWeight(weight) + " lbs";
            // The weight is right-aligned with 8 pixels of padding inside the right footer box.
            float x = right.Right - 8 - face.MeasureWidth(graphics, weightText);
            face.Draw(graphics, weightText, x, right.Y + (right.Height - face.LineHeight) / 2f, brush);
         }
         return;
      }

      if (platinum > 0)
      {
         // Without frame art, value and weight sit at the content margins. Sub-platinum coins are
         // not shown in this layout.
         face.Draw(graphics, $"Value: {platinum:N0} pp", bounds.X + IconSize, bottom, brush);
      }
      if (item?.Weight is { } legacyWeight)
      {
         string weightText = "Weight: " + FormatWeight(legacyWeight) + " lbs";
         float x = bounds.Right - IconSize - face.MeasureWidth(graphics, weightText);
         face.Draw(graphics, weightText, x, bottom, brush);
      }
   }

   /// <summary>
   /// Formats only the hundreds, tens and ones digits of the copper value as gold, silver and
   /// copper. For example, 12345 gives " 3 gp 4 sp 5 cp". Zero digits are skipped, and a value with
   /// none gives an empty string.
   /// </summary>
   private static string FormatSmallerCoins(uint copper)
   {
      var parts = new List<string>();
      if ((copper / 100u % 10u) > 0) { parts.Add($"{copper / 100u % 10u} gp"); }
      if ((copper / 10u % 10u) > 0) { parts.Add($"{copper / 10u % 10u} sp"); }
      if ((copper % 10u) > 0) { parts.Add($"{copper % 10u} cp"); }
      return parts.Count == 0 ? string.Empty : " " + string.Join(" ", parts);
   }

   /// <summary>
   /// Whole weights have no decimals and others have two: 2 gives "2", and 2.5 gives "2.50".
   /// </summary>
   private static string FormatWeight(float weight)
   {
      return weight == MathF.Floor(weight) ? weight.ToString("0") : weight.ToString("0.00");
   }

   /// <summary>
   /// Draws the cached icon scaled into the square. When no image resolves, the slot is simply left
   /// empty.
   /// </summary>
   private static void DrawIcon(Item item, Graphics graphics, Rectangle bounds)
   {
      Image? icon = IconImageCache.Resolve(item);
      if (icon is not null)
      {
         graphics.DrawImage(icon, bounds);
      }
   }
}
