/*
 * Maps UI layout names to uint codes. Undef is 0. Every other member except generic_mouse lies
 * between 570425344 (intro) and 570427544 (viployaltyprogram), and generic_mouse sits far above
 * them at 1090536979. Members appear in ascending value order with many gaps, so a value between
 * two listed members casts without error but has no name. Each Description repeats its member name
 * with the same capitalization.
 */
using System.ComponentModel;
using CalroZo.Sdk.Properties;

namespace CalroZo.Sdk.Ddo.Enums;

[EnumSource(671088643)]
public enum Uilayout : uint
{
	/// <summary>
	/// Undef is the only zero member, so it is the value of default(Uilayout) and of any unset
	/// field of this type.
	/// </summary>
	[Description("Undef")]
	Undef = 0U,
	/// <summary>
	/// intro through spewbox take six consecutive codes, 570425344 to 570425349; the next member,
	/// healthbar, is at 570425353, so 570425350 to 570425352 are unnamed.
	/// </summary>
	[Description("intro")]
	intro = 570425344U,
	[Description("disconnected")]
	disconnected = 570425345U,
	[Description("datapatch")]
	datapatch = 570425346U,
	[Description("gameplay")]
	gameplay = 570425347U,
	[Description("selection")]
	selection = 570425348U,
	[Description("spewbox")]
	spewbox = 570425349U,
	[Description("healthbar")]
	healthbar = 570425353U,
	[Description("hud")]
	hud = 570425355U,
	[Description("chatwindow")]
	chatwindow = 570425356U,
	[Description("mainmenu")]
	mainmenu = 570425357U,
	[Description("property_display")]
	property_display = 570425361U,
	[Description("epilogue")]
	epilogue = 570425362U,
	[Description("theater")]
	theater = 570425363U,
	[Description("inventory")]
	inventory = 570425365U,
	[Description("item")]
	item = 570425366U,
	[Description("stack")]
	stack = 570425367U,
	[Description("encumbrance")]
	encumbrance = 570425368U,
	[Description("charactersheet")]
	charactersheet = 570425369U,
	/// <summary>
	/// Spellbook keeps its capital S in both its name and its Description, unlike most neighbours,
	/// and Enum.Parse without ignoreCase must match that case exactly; ContextMenu, Dialog and HART
	/// follow the same rule.
	/// </summary>
	[Description("Spellbook")]
	Spellbook = 570425370U,
	[Description("floatytext")]
	floatytext = 570425371U,
	[Description("fellowshipdisplay")]
	fellowshipdisplay = 570425372U,
	[Description("fellowlist")]
	fellowlist = 570425373U,
	[Description("fellowhealthbar")]
	fellowhealthbar = 570425374U,
	[Description("ContextMenu")]
	ContextMenu = 570425376U,
	[Description("Dialog")]
	Dialog = 570425377U,
	[Description("box")]
	box = 570425381U,
	[Description("characterstats")]
	characterstats = 570425387U,
	[Description("characterskills")]
	characterskills = 570425389U,
	[Description("characterfeats")]
	characterfeats = 570425390U,
	[Description("characterspells")]
	characterspells = 570425393U,
	[Description("netstatus")]
	netstatus = 570425396U,
	[Description("popupmenu")]
	popupmenu = 570425397U,
	[Description("popupmenuentry")]
	popupmenuentry = 570425398U,
	[Description("help")]
	help = 570425399U,
	/// <summary>
	/// quest at 570425408 is 9 above help at 570425399, and dungeonquest at 570425418 is 10 above
	/// quest, so gaps of unnamed codes occur even within short runs.
	/// </summary>
	[Description("quest")]
	quest = 570425408U,
	[Description("dungeonquest")]
	dungeonquest = 570425418U,
	[Description("diagnostic")]
	diagnostic = 570425420U,
	[Description("markers")]
	markers = 570425422U,
	[Description("charselect")]
	charselect = 570425429U,
	[Description("textalerts")]
	textalerts = 570425432U,
	[Description("questmarkers")]
	questmarkers = 570425433U,
	[Description("examination")]
	examination = 570425436U,
	[Description("advancement")]
	advancement = 570425437U,
	[Description("guild")]
	guild = 570425439U,
	[Description("tutorial")]
	tutorial = 570425440U,
	/// <summary>
	/// skillstage through summarystage hold five consecutive codes, 570425444 to 570425448.
	/// </summary>
	[Description("skillstage")]
	skillstage = 570425444U,
	[Description("featstage")]
	featstage = 570425445U,
	[Description("abilitystage")]
	abilitystage = 570425446U,
	[Description("classstage")]
	classstage = 570425447U,
	[Description("summarystage")]
	summarystage = 570425448U,
	[Description("nestedshortcuts")]
	nestedshortcuts = 570425449U,
	[Description("spellstage")]
	spellstage = 570425453U,
	[Description("shop")]
	shop = 570425455U,
	[Description("social")]
	social = 570425462U,
	[Description("chargen")]
	chargen = 570425463U,
	[Description("appearance_chargenstage")]
	appearance_chargenstage = 570425468U,
	[Description("book")]
	book = 570425476U,
	[Description("death")]
	death = 570425477U,
	[Description("partyinvite")]
	partyinvite = 570425478U,
	[Description("chat")]
	chat = 570425483U,
	[Description("wantedclasses")]
	wantedclasses = 570425484U,
	[Description("chest")]
	chest = 570425486U,
	[Description("bank")]
	bank = 570425487U,
	[Description("spellbar")]
	spellbar = 570425488U,
	[Description("resurrect")]
	resurrect = 570425489U,
	[Description("ability_chargenstage")]
	ability_chargenstage = 570425490U,
	[Description("trade")]
	trade = 570425492U,
	[Description("options")]
	options = 570425497U,
	[Description("feat_chargenstage")]
	feat_chargenstage = 570425499U,
	[Description("portalactivate")]
	portalactivate = 570425501U,
	[Description("map")]
	map = 570425502U,
	[Description("skill_chargenstage")]
	skill_chargenstage = 570425503U,
	[Description("spell_chargenstage")]
	spell_chargenstage = 570425504U,
	[Description("dice")]
	dice = 570425505U,
	/// <summary>
	/// progress at 570425615 is 110 above dice at 570425505, the widest gap so far in this block.
	/// </summary>
	[Description("progress")]
	progress = 570425615U,
	[Description("examinationdisplays")]
	examinationdisplays = 570425631U,
	[Description("examinationeffect")]
	examinationeffect = 570425643U,
	[Description("actiondisplay")]
	actiondisplay = 570425644U,
	[Description("loadscreen")]
	loadscreen = 570425647U,
	[Description("areaname")]
	areaname = 570425648U,
	[Description("complextooltip")]
	complextooltip = 570425649U,
	[Description("skillmarkers")]
	skillmarkers = 570425655U,
	[Description("widget_admin")]
	widget_admin = 570425656U,
	[Description("damagereduction")]
	damagereduction = 570425658U,
	[Description("HART")]
	HART = 570425661U,
	[Description("benefit")]
	benefit = 570425663U,
	[Description("hint")]
	hint = 570425672U,
	[Description("hint_images")]
	hint_images = 570425673U,
	[Description("credits")]
	credits = 570425676U,
	[Description("friends")]
	friends = 570425677U,
	/// <summary>
	/// dungeonsummary at 570425812 is 135 above friends at 570425677.
	/// </summary>
	[Description("dungeonsummary")]
	dungeonsummary = 570425812U,
	[Description("reward")]
	reward = 570425814U,
	[Description("weaponsets")]
	weaponsets = 570425815U,
	[Description("introMovie")]
	introMovie = 570425816U,
	[Description("summary_chargenstage")]
	summary_chargenstage = 570425819U,
	[Description("xpbar")]
	xpbar = 570425822U,
	/// <summary>
	/// StatsPortal at 570426815 is 993 above xpbar at 570425822, so most values in that span cast
	/// to unnamed Uilayout values.
	/// </summary>
	[Description("StatsPortal")]
	StatsPortal = 570426815U,
	[Description("spellswap")]
	spellswap = 570426818U,
	[Description("mail")]
	mail = 570426827U,
	[Description("grouping")]
	grouping = 570426828U,
	[Description("patronmeter")]
	patronmeter = 570426835U,
	[Description("spellselector")]
	spellselector = 570426836U,
	[Description("adventurecompendium")]
	adventurecompendium = 570426844U,
	[Description("auction")]
	auction = 570426846U,
	[Description("featrespec")]
	featrespec = 570426847U,
	[Description("StringToken_Debugger")]
	StringToken_Debugger = 570426848U,
	[Description("arenasetup")]
	arenasetup = 570426849U,
	[Description("admindialog")]
	admindialog = 570426850U,
	[Description("arenascoring")]
	arenascoring = 570426851U,
	[Description("arenaqueue")]
	arenaqueue = 570426880U,
	[Description("player")]
	player = 570426956U,
	[Description("effectdialog")]
	effectdialog = 570426961U,
	[Description("partyinvitelist")]
	partyinvitelist = 570426969U,
	[Description("featviewer")]
	featviewer = 570426981U,
	[Description("singletonbagui")]
	singletonbagui = 570426982U,
	[Description("collectablebagui")]
	collectablebagui = 570426996U,
	[Description("eldritchdeviceui")]
	eldritchdeviceui = 570427013U,
	[Description("admin_worldevent")]
	admin_worldevent = 570427021U,
	[Description("kibar")]
	kibar = 570427028U,
	/// <summary>
	/// playstyle, race and class chargen stages hold three consecutive codes, 570427050 to
	/// 570427052. The other chargen stages are spread from 570425468 upward, so no single range
	/// covers all of them.
	/// </summary>
	[Description("playstyle_chargenstage")]
	playstyle_chargenstage = 570427050U,
	[Description("race_chargenstage")]
	race_chargenstage = 570427051U,
	[Description("class_chargenstage")]
	class_chargenstage = 570427052U,
	[Description("advprep_chargenstage")]
	advprep_chargenstage = 570427070U,
	[Description("chargen_breadcrumb_trail")]
	chargen_breadcrumb_trail = 570427095U,
	[Description("demo_chargenstage")]
	demo_chargenstage = 570427096U,
	[Description("bargraph")]
	bargraph = 570427103U,
	[Description("path_chargenstage")]
	path_chargenstage = 570427112U,
	[Description("storyquest")]
	storyquest = 570427117U,
	/// <summary>
	/// henchmen and henchmenNestedShortucts both hold 570427123. Enum.GetNames lists both names,
	/// but ToString on that value returns only one of them, and which one is not specified. A
	/// switch with a case label for each would not compile, because the two are the same constant.
	/// </summary>
	[Description("henchmen")]
	henchmen = 570427123U,
	/// <summary>
	/// Parsing either name gives the same value, so after a round trip through the number, code
	/// cannot tell which of the two names was used.
	/// </summary>
	[Description("henchmenNestedShortucts")]
	henchmenNestedShortucts = 570427123U,
	[Description("ersbank")]
	ersbank = 570427138U,
	[Description("partychallenge")]
	partychallenge = 570427145U,
	[Description("reincarnationdialog")]
	reincarnationdialog = 570427156U,
	[Description("members")]
	members = 570427176U,
	[Description("permissions")]
	permissions = 570427177U,
	[Description("rewards")]
	rewards = 570427178U,
	[Description("bartersystemui")]
	bartersystemui = 570427184U,
	[Description("craftingsystemui")]
	craftingsystemui = 570427187U,
	[Description("admin_ripcords")]
	admin_ripcords = 570427189U,
	[Description("property_editors")]
	property_editors = 570427190U,
	[Description("petcharactersheet")]
	petcharactersheet = 570427193U,
	[Description("dungeonscoredisplay")]
	dungeonscoredisplay = 570427202U,
	/// <summary>
	/// charactercosmeticpets at 570427467 is 265 above dungeonscoredisplay at 570427202.
	/// </summary>
	[Description("charactercosmeticpets")]
	charactercosmeticpets = 570427467U,
	[Description("globalobjective")]
	globalobjective = 570427469U,
	[Description("enhancementtree")]
	enhancementtree = 570427472U,
	[Description("enhancement")]
	enhancement = 570427473U,
	[Description("playmovie")]
	playmovie = 570427474U,
	[Description("epicdestiny")]
	epicdestiny = 570427480U,
	[Description("monstermanual")]
	monstermanual = 570427481U,
	[Description("enhancementdisplay")]
	enhancementdisplay = 570427483U,
	[Description("confirmation_three_option_dialog")]
	confirmation_three_option_dialog = 570427484U,
	[Description("vipupsell")]
	vipupsell = 570427486U,
	[Description("genericbrowserwindow")]
	genericbrowserwindow = 570427487U,
	[Description("pay_shards_or_plat_dialog")]
	pay_shards_or_plat_dialog = 570427489U,
	[Description("dailyrewardui")]
	dailyrewardui = 570427490U,
	/// <summary>
	/// reincarnation_page3 has a lower code than page1 and page2. page4, at 570427507, comes after
	/// reincarnationshop and both amenity entries. Sorting these members by value therefore does
	/// not follow their page numbers.
	/// </summary>
	[Description("reincarnation_page3")]
	reincarnation_page3 = 570427501U,
	[Description("reincarnation_page1")]
	reincarnation_page1 = 570427502U,
	[Description("reincarnation_page2")]
	reincarnation_page2 = 570427503U,
	[Description("reincarnationshop")]
	reincarnationshop = 570427504U,
	[Description("amenitylist")]
	amenitylist = 570427505U,
	[Description("amenity_inventory")]
	amenity_inventory = 570427506U,
	[Description("reincarnation_page4")]
	reincarnation_page4 = 570427507U,
	[Description("imagerewardviewer")]
	imagerewardviewer = 570427509U,
	[Description("imagerewardgallery")]
	imagerewardgallery = 570427510U,
	[Description("drssingletonbank")]
	drssingletonbank = 570427514U,
	[Description("airshipshowroom")]
	airshipshowroom = 570427515U,
	[Description("customizeAI")]
	customizeAI = 570427517U,
	[Description("xsollastore")]
	xsollastore = 570427519U,
	[Description("augment")]
	augment = 570427520U,
	[Description("reaperenhancementtree")]
	reaperenhancementtree = 570427521U,
	[Description("reaperenhancement")]
	reaperenhancement = 570427522U,
	[Description("Browser_Debugger")]
	Browser_Debugger = 570427524U,
	[Description("sentientslot")]
	sentientslot = 570427525U,
	[Description("details_entry")]
	details_entry = 570427527U,
	[Description("charactermounts")]
	charactermounts = 570427531U,
	[Description("newepicdestiny")]
	newepicdestiny = 570427535U,
	[Description("newepicdestinytree")]
	newepicdestinytree = 570427536U,
	/// <summary>
	/// viployaltyprogram at 570427544 is the top of the block that starts at intro, a span of 2200
	/// codes above 570425344.
	/// </summary>
	[Description("viployaltyprogram")]
	viployaltyprogram = 570427544U,
	/// <summary>
	/// generic_mouse at 1090536979 lies far outside that block, so a range check from intro to
	/// viployaltyprogram leaves it out. It is still below 2147483647, so it and every other member
	/// fit in a signed int.
	/// </summary>
	[Description("generic_mouse")]
	generic_mouse = 1090536979U
}
