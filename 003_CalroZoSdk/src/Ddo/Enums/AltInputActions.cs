/*
 * Enumerates alternate input actions as one uint-backed enum. The actions include pointer axes,
 * mouse selects and taps, camera moves, preproc keypad camera controls, text cursor and clipboard
 * actions, movement and focus commands, debug toggles and test actions. Each member's Description
 * repeats its name, so ToString and the Description give the same text. The type has no methods
 * and only fixes the numbers. Casting a stored uint back yields the member with that value, or an
 * unnamed value where there is a gap.
 */
namespace CalroZo.Sdk.Ddo.Enums;

/// <summary>
/// Numbers are sparse: 12 to 43, 66 to 148, 158, 203, 224, 288, 294 to 302, 305 and 306 name
/// nothing. Declaration order follows the numbers, so movement, cursor and focus entries interleave
/// from 159 to 195. Values pass 255 (CameraDecreaseFOV is 256, the highest is 309), so a byte
/// cannot hold them: (byte)CameraDecreaseFOV is 0, which is Invalid. A ushort holds them all.
/// Alternate* members are not offset from their plain counterparts by one fixed amount: SelectLeft
/// 6 pairs with AlternateSelectLeft 266, while SelectRight 7 pairs with AlternateSelectRight 279.
/// </summary>
[CalroZo.Sdk.Properties.EnumSource(587202778u)]
public enum AltInputActions : uint
{
   /// <summary><para>Invalid</para></summary>
   [System.ComponentModel.Description("Invalid")]
   Invalid = 0u,
   /// <summary><para>PointerX</para></summary>
   [System.ComponentModel.Description("PointerX")]
   PointerX = 1u,
   /// <summary><para>PointerY</para></summary>
   [System.ComponentModel.Description("PointerY")]
   PointerY = 2u,
   /// <summary><para>Scroll</para></summary>
   [System.ComponentModel.Description("Scroll")]
   Scroll = 3u,
   /// <summary><para>ScrollUp</para></summary>
   [System.ComponentModel.Description("ScrollUp")]
   ScrollUp = 4u,
   /// <summary><para>ScrollDown</para></summary>
   [System.ComponentModel.Description("ScrollDown")]
   ScrollDown = 5u,
   /// <summary><para>SelectLeft</para></summary>
   [System.ComponentModel.Description("SelectLeft")]
   SelectLeft = 6u,
   /// <summary><para>SelectRight</para></summary>
   [System.ComponentModel.Description("SelectRight")]
   SelectRight = 7u,
   /// <summary><para>SelectMid</para></summary>
   [System.ComponentModel.Description("SelectMid")]
   SelectMid = 8u,
   /// <summary><para>SelectDblLeft</para></summary>
   [System.ComponentModel.Description("SelectDblLeft")]
   SelectDblLeft = 9u,
   /// <summary><para>SelectDblRight</para></summary>
   [System.ComponentModel.Description("SelectDblRight")]
   SelectDblRight = 10u,
   /// <summary><para>SelectDblMid</para></summary>
   [System.ComponentModel.Description("SelectDblMid")]
   SelectDblMid = 11u,
   /// <summary><para>ToggleDebugConsole</para></summary>
   [System.ComponentModel.Description("ToggleDebugConsole")]
   ToggleDebugConsole = 44u,
   /// <summary><para>ToggleProfiler</para></summary>
   [System.ComponentModel.Description("ToggleProfiler")]
   ToggleProfiler = 45u,
   /// <summary><para>CameraMoveToward</para></summary>
   [System.ComponentModel.Description("CameraMoveToward")]
   CameraMoveToward = 46u,
   /// <summary><para>CameraMoveAway</para></summary>
   [System.ComponentModel.Description("CameraMoveAway")]
   CameraMoveAway = 47u,
   /// <summary><para>CameraInstantMoveToward</para></summary>
   [System.ComponentModel.Description("CameraInstantMoveToward")]
   CameraInstantMoveToward = 48u,
   /// <summary><para>CameraInstantMoveAway</para></summary>
   [System.ComponentModel.Description("CameraInstantMoveAway")]
   CameraInstantMoveAway = 49u,
   /// <summary><para>CameraRotateLeft</para></summary>
   [System.ComponentModel.Description("CameraRotateLeft")]
   CameraRotateLeft = 50u,
   /// <summary><para>CameraRotateRight</para></summary>
   [System.ComponentModel.Description("CameraRotateRight")]
   CameraRotateRight = 51u,
   /// <summary><para>CameraRotateDown</para></summary>
   [System.ComponentModel.Description("CameraRotateDown")]
   CameraRotateDown = 52u,
   /// <summary><para>CameraRotateUp</para></summary>
   [System.ComponentModel.Description("CameraRotateUp")]
   CameraRotateUp = 53u,
   /// <summary><para>CameraReset</para></summary>
   [System.ComponentModel.Description("CameraReset")]
   CameraReset = 54u,
   /// <summary><para>CameraFirstPerson</para></summary>
   [System.ComponentModel.Description("CameraFirstPerson")]
   CameraFirstPerson = 55u,
   /// <summary><para>CameraInstantMouseLook</para></summary>
   [System.ComponentModel.Description("CameraInstantMouseLook")]
   CameraInstantMouseLook = 56u,
   /// <summary><para>CameraToggleMouseLook</para></summary>
   [System.ComponentModel.Description("CameraToggleMouseLook")]
   CameraToggleMouseLook = 57u,
   /// <summary><para>PreprocExit</para></summary>
   [System.ComponentModel.Description("PreprocExit")]
   PreprocExit = 58u,
   /// <summary><para>PreprocSkip</para></summary>
   [System.ComponentModel.Description("PreprocSkip")]
   PreprocSkip = 59u,
   /// <summary><para>PreprocMoreDetail</para></summary>
   [System.ComponentModel.Description("PreprocMoreDetail")]
   PreprocMoreDetail = 60u,
   /// <summary><para>PreprocLessDetail</para></summary>
   [System.ComponentModel.Description("PreprocLessDetail")]
   PreprocLessDetail = 61u,
   /// <summary><para>PreprocDrawNormals</para></summary>
   [System.ComponentModel.Description("PreprocDrawNormals")]
   PreprocDrawNormals = 62u,
   /// <summary><para>PreprocDrawSolid</para></summary>
   [System.ComponentModel.Description("PreprocDrawSolid")]
   PreprocDrawSolid = 63u,
   /// <summary><para>PreprocDrawGrid</para></summary>
   [System.ComponentModel.Description("PreprocDrawGrid")]
   PreprocDrawGrid = 64u,
   /// <summary><para>PreprocDrawHighlight</para></summary>
   [System.ComponentModel.Description("PreprocDrawHighlight")]
   PreprocDrawHighlight = 65u,
   /// <summary><para>TestMoveTo</para></summary>
   [System.ComponentModel.Description("TestMoveTo")]
   TestMoveTo = 149u,
   /// <summary><para>TestInterpolation</para></summary>
   [System.ComponentModel.Description("TestInterpolation")]
   TestInterpolation = 150u,
   /// <summary><para>TestFX</para></summary>
   [System.ComponentModel.Description("TestFX")]
   TestFX = 151u,
   /// <summary><para>WEENIE_ATTACK_ONE</para></summary>
   [System.ComponentModel.Description("WEENIE_ATTACK_ONE")]
   WEENIE_ATTACK_ONE = 152u,
   /// <summary><para>WEENIE_ATTACK_TWO</para></summary>
   [System.ComponentModel.Description("WEENIE_ATTACK_TWO")]
   WEENIE_ATTACK_TWO = 153u,
   /// <summary><para>WEENIE_ATTACK_THREE</para></summary>
   [System.ComponentModel.Description("WEENIE_ATTACK_THREE")]
   WEENIE_ATTACK_THREE = 154u,
   /// <summary><para>WEENIE_EMOTE_ONE</para></summary>
   [System.ComponentModel.Description("WEENIE_EMOTE_ONE")]
   WEENIE_EMOTE_ONE = 155u,
   /// <summary><para>WEENIE_EMOTE_TWO</para></summary>
   [System.ComponentModel.Description("WEENIE_EMOTE_TWO")]
   WEENIE_EMOTE_TWO = 156u,
   /// <summary><para>WEENIE_EMOTE_THREE</para></summary>
   [System.ComponentModel.Description("WEENIE_EMOTE_THREE")]
   WEENIE_EMOTE_THREE = 157u,
   /// <summary><para>MovementBackup</para></summary>
   [System.ComponentModel.Description("MovementBackup")]
   MovementBackup = 159u,
   /// <summary><para>FocusNext</para></summary>
   [System.ComponentModel.Description("FocusNext")]
   FocusNext = 160u,
   /// <summary><para>CursorCharLeft</para></summary>
   [System.ComponentModel.Description("CursorCharLeft")]
   CursorCharLeft = 161u,
   /// <summary><para>MovementHighJump</para></summary>
   [System.ComponentModel.Description("MovementHighJump")]
   MovementHighJump = 162u,
   /// <summary><para>MovementRunLock</para></summary>
   [System.ComponentModel.Description("MovementRunLock")]
   MovementRunLock = 163u,
   /// <summary><para>CursorWordLeft</para></summary>
   [System.ComponentModel.Description("CursorWordLeft")]
   CursorWordLeft = 164u,
   /// <summary><para>FocusPrevious</para></summary>
   [System.ComponentModel.Description("FocusPrevious")]
   FocusPrevious = 165u,
   /// <summary><para>MovementTurnAround</para></summary>
   [System.ComponentModel.Description("MovementTurnAround")]
   MovementTurnAround = 166u,
   /// <summary><para>CursorPreviousPage</para></summary>
   [System.ComponentModel.Description("CursorPreviousPage")]
   CursorPreviousPage = 167u,
   /// <summary><para>CursorPreviousLine</para></summary>
   [System.ComponentModel.Description("CursorPreviousLine")]
   CursorPreviousLine = 168u,
   /// <summary><para>MovementDodgeRight</para></summary>
   [System.ComponentModel.Description("MovementDodgeRight")]
   MovementDodgeRight = 169u,
   /// <summary><para>MovementFlipLeft</para></summary>
   [System.ComponentModel.Description("MovementFlipLeft")]
   MovementFlipLeft = 170u,
   /// <summary><para>MovementStop</para></summary>
   [System.ComponentModel.Description("MovementStop")]
   MovementStop = 171u,
   /// <summary><para>AcceptInput</para></summary>
   [System.ComponentModel.Description("AcceptInput")]
   AcceptInput = 172u,
   /// <summary><para>FocusMoveUp</para></summary>
   [System.ComponentModel.Description("FocusMoveUp")]
   FocusMoveUp = 173u,
   /// <summary><para>CursorEndOfDocument</para></summary>
   [System.ComponentModel.Description("CursorEndOfDocument")]
   CursorEndOfDocument = 174u,
   /// <summary><para>FocusMoveDown</para></summary>
   [System.ComponentModel.Description("FocusMoveDown")]
   FocusMoveDown = 175u,
   /// <summary><para>MovementDodgeLeft</para></summary>
   [System.ComponentModel.Description("MovementDodgeLeft")]
   MovementDodgeLeft = 176u,
   /// <summary><para>CursorEndOfLine</para></summary>
   [System.ComponentModel.Description("CursorEndOfLine")]
   CursorEndOfLine = 177u,
   /// <summary><para>CursorWordRight</para></summary>
   [System.ComponentModel.Description("CursorWordRight")]
   CursorWordRight = 178u,
   /// <summary><para>MovementLongJump</para></summary>
   [System.ComponentModel.Description("MovementLongJump")]
   MovementLongJump = 179u,
   /// <summary><para>CursorStartOfLine</para></summary>
   [System.ComponentModel.Description("CursorStartOfLine")]
   CursorStartOfLine = 180u,
   /// <summary><para>MovementWalkMode</para></summary>
   [System.ComponentModel.Description("MovementWalkMode")]
   MovementWalkMode = 181u,
   /// <summary><para>MovementForward</para></summary>
   [System.ComponentModel.Description("MovementForward")]
   MovementForward = 182u,
   /// <summary><para>MovementStrafeRight</para></summary>
   [System.ComponentModel.Description("MovementStrafeRight")]
   MovementStrafeRight = 183u,
   /// <summary><para>CursorNextLine</para></summary>
   [System.ComponentModel.Description("CursorNextLine")]
   CursorNextLine = 184u,
   /// <summary><para>CursorCharRight</para></summary>
   [System.ComponentModel.Description("CursorCharRight")]
   CursorCharRight = 185u,
   /// <summary><para>CursorStartOfDocument</para></summary>
   [System.ComponentModel.Description("CursorStartOfDocument")]
   CursorStartOfDocument = 186u,
   /// <summary><para>MovementFlipRight</para></summary>
   [System.ComponentModel.Description("MovementFlipRight")]
   MovementFlipRight = 187u,
   /// <summary><para>FocusMoveLeft</para></summary>
   [System.ComponentModel.Description("FocusMoveLeft")]
   FocusMoveLeft = 188u,
   /// <summary><para>FocusMoveRight</para></summary>
   [System.ComponentModel.Description("FocusMoveRight")]
   FocusMoveRight = 189u,
   /// <summary><para>MovementStrafeLeft</para></summary>
   [System.ComponentModel.Description("MovementStrafeLeft")]
   MovementStrafeLeft = 190u,
   /// <summary><para>MovementSidestepRight</para></summary>
   [System.ComponentModel.Description("MovementSidestepRight")]
   MovementSidestepRight = 191u,
   /// <summary><para>CursorNextPage</para></summary>
   [System.ComponentModel.Description("CursorNextPage")]
   CursorNextPage = 192u,
   /// <summary><para>MovementTurnRight</para></summary>
   [System.ComponentModel.Description("MovementTurnRight")]
   MovementTurnRight = 193u,
   /// <summary><para>MovementTurnLeft</para></summary>
   [System.ComponentModel.Description("MovementTurnLeft")]
   MovementTurnLeft = 194u,
   /// <summary><para>MovementSidestepLeft</para></summary>
   [System.ComponentModel.Description("MovementSidestepLeft")]
   MovementSidestepLeft = 195u,
   /// <summary><para>PreprocScrollCamera</para></summary>
   [System.ComponentModel.Description("PreprocScrollCamera")]
   PreprocScrollCamera = 196u,
   /// <summary><para>PreprocRotateCamera</para></summary>
   [System.ComponentModel.Description("PreprocRotateCamera")]
   PreprocRotateCamera = 197u,
   /// <summary><para>PreprocZoomCamera</para></summary>
   [System.ComponentModel.Description("PreprocZoomCamera")]
   PreprocZoomCamera = 198u,
   /// <summary><para>PreprocMouseLookCamera</para></summary>
   [System.ComponentModel.Description("PreprocMouseLookCamera")]
   PreprocMouseLookCamera = 199u,
   /// <summary><para>CopyText</para></summary>
   [System.ComponentModel.Description("CopyText")]
   CopyText = 200u,
   /// <summary><para>PasteText</para></summary>
   [System.ComponentModel.Description("PasteText")]
   PasteText = 201u,
   /// <summary><para>CutText</para></summary>
   [System.ComponentModel.Description("CutText")]
   CutText = 202u,
   /// <summary><para>PreprocKeypadTurnRight</para></summary>
   [System.ComponentModel.Description("PreprocKeypadTurnRight")]
   PreprocKeypadTurnRight = 204u,
   /// <summary><para>PreprocKeypadBack</para></summary>
   [System.ComponentModel.Description("PreprocKeypadBack")]
   PreprocKeypadBack = 205u,
   /// <summary><para>PreprocOriginLook</para></summary>
   [System.ComponentModel.Description("PreprocOriginLook")]
   PreprocOriginLook = 206u,
   /// <summary><para>PreprocKeypadStrafeDown</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeDown")]
   PreprocKeypadStrafeDown = 207u,
   /// <summary><para>DoNothing</para></summary>
   [System.ComponentModel.Description("DoNothing")]
   DoNothing = 208u,
   /// <summary><para>ToggleDebugHUD</para></summary>
   [System.ComponentModel.Description("ToggleDebugHUD")]
   ToggleDebugHUD = 209u,
   /// <summary><para>PreprocKeypadOrbitRight</para></summary>
   [System.ComponentModel.Description("PreprocKeypadOrbitRight")]
   PreprocKeypadOrbitRight = 210u,
   /// <summary><para>PreprocKeypadPitchDownFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadPitchDownFast")]
   PreprocKeypadPitchDownFast = 211u,
   /// <summary><para>PreprocKeypadTurnLeft</para></summary>
   [System.ComponentModel.Description("PreprocKeypadTurnLeft")]
   PreprocKeypadTurnLeft = 212u,
   /// <summary><para>PreprocKeypadForward</para></summary>
   [System.ComponentModel.Description("PreprocKeypadForward")]
   PreprocKeypadForward = 213u,
   /// <summary><para>PreprocKeypadTurnLeftSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadTurnLeftSlow")]
   PreprocKeypadTurnLeftSlow = 214u,
   /// <summary><para>PreprocKeypadTurnRightFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadTurnRightFast")]
   PreprocKeypadTurnRightFast = 215u,
   /// <summary><para>BackspaceKey</para></summary>
   [System.ComponentModel.Description("BackspaceKey")]
   BackspaceKey = 216u,
   /// <summary><para>PreprocKeypadTurnLeftFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadTurnLeftFast")]
   PreprocKeypadTurnLeftFast = 217u,
   /// <summary><para>PreprocKeypadBackSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadBackSlow")]
   PreprocKeypadBackSlow = 218u,
   /// <summary><para>PreprocKeypadPitchUpFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadPitchUpFast")]
   PreprocKeypadPitchUpFast = 219u,
   /// <summary><para>PreprocKeypadPitchDownSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadPitchDownSlow")]
   PreprocKeypadPitchDownSlow = 220u,
   /// <summary><para>PreprocKeypadStrafeRightFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeRightFast")]
   PreprocKeypadStrafeRightFast = 221u,
   /// <summary><para>PreprocKeypadTurnRightSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadTurnRightSlow")]
   PreprocKeypadTurnRightSlow = 222u,
   /// <summary><para>PreprocKeypadStrafeLeftFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeLeftFast")]
   PreprocKeypadStrafeLeftFast = 223u,
   /// <summary><para>EmoteWave</para></summary>
   [System.ComponentModel.Description("EmoteWave")]
   EmoteWave = 225u,
   /// <summary><para>PreprocKeypadStrafeUpFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeUpFast")]
   PreprocKeypadStrafeUpFast = 226u,
   /// <summary><para>PreprocKeypadStrafeUp</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeUp")]
   PreprocKeypadStrafeUp = 227u,
   /// <summary><para>PreprocKeypadStrafeDownFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeDownFast")]
   PreprocKeypadStrafeDownFast = 228u,
   /// <summary><para>PreprocKeypadStrafeUpSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeUpSlow")]
   PreprocKeypadStrafeUpSlow = 229u,
   /// <summary><para>PreprocKeypadOrbitLeftFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadOrbitLeftFast")]
   PreprocKeypadOrbitLeftFast = 230u,
   /// <summary><para>EscapeKey</para></summary>
   [System.ComponentModel.Description("EscapeKey")]
   EscapeKey = 231u,
   /// <summary><para>PreprocKeypadStrafeDownSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeDownSlow")]
   PreprocKeypadStrafeDownSlow = 232u,
   /// <summary><para>PreprocKeypadBackFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadBackFast")]
   PreprocKeypadBackFast = 233u,
   /// <summary><para>PreprocKeypadPitchUp</para></summary>
   [System.ComponentModel.Description("PreprocKeypadPitchUp")]
   PreprocKeypadPitchUp = 234u,
   /// <summary><para>PreprocKeypadOrbitLeftSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadOrbitLeftSlow")]
   PreprocKeypadOrbitLeftSlow = 235u,
   /// <summary><para>PreprocKeypadOrbitRightFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadOrbitRightFast")]
   PreprocKeypadOrbitRightFast = 236u,
   /// <summary><para>DeleteKey</para></summary>
   [System.ComponentModel.Description("DeleteKey")]
   DeleteKey = 237u,
   /// <summary><para>PreprocKeypadStrafeRightSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeRightSlow")]
   PreprocKeypadStrafeRightSlow = 238u,
   /// <summary><para>PreprocResetCamera</para></summary>
   [System.ComponentModel.Description("PreprocResetCamera")]
   PreprocResetCamera = 239u,
   /// <summary><para>PreprocKeypadStrafeRight</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeRight")]
   PreprocKeypadStrafeRight = 240u,
   /// <summary><para>PreprocKeypadForwardSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadForwardSlow")]
   PreprocKeypadForwardSlow = 241u,
   /// <summary><para>CaptureScreenshot</para></summary>
   [System.ComponentModel.Description("CaptureScreenshot")]
   CaptureScreenshot = 242u,
   /// <summary><para>PreprocKeypadPitchUpSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadPitchUpSlow")]
   PreprocKeypadPitchUpSlow = 243u,
   /// <summary><para>PreprocKeypadOrbitLeft</para></summary>
   [System.ComponentModel.Description("PreprocKeypadOrbitLeft")]
   PreprocKeypadOrbitLeft = 244u,
   /// <summary><para>PreprocKeypadStrafeLeftSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeLeftSlow")]
   PreprocKeypadStrafeLeftSlow = 245u,
   /// <summary><para>PreprocKeypadOrbitRightSlow</para></summary>
   [System.ComponentModel.Description("PreprocKeypadOrbitRightSlow")]
   PreprocKeypadOrbitRightSlow = 246u,
   /// <summary><para>PreprocKeypadForwardFast</para></summary>
   [System.ComponentModel.Description("PreprocKeypadForwardFast")]
   PreprocKeypadForwardFast = 247u,
   /// <summary><para>AltTab</para></summary>
   [System.ComponentModel.Description("AltTab")]
   AltTab = 248u,
   /// <summary><para>PreprocResetPitch</para></summary>
   [System.ComponentModel.Description("PreprocResetPitch")]
   PreprocResetPitch = 249u,
   /// <summary><para>PreprocKeypadPitchDown</para></summary>
   [System.ComponentModel.Description("PreprocKeypadPitchDown")]
   PreprocKeypadPitchDown = 250u,
   /// <summary><para>PreprocKeypadStrafeLeft</para></summary>
   [System.ComponentModel.Description("PreprocKeypadStrafeLeft")]
   PreprocKeypadStrafeLeft = 251u,
   /// <summary><para>CameraInstantMouseSteer</para></summary>
   [System.ComponentModel.Description("CameraInstantMouseSteer")]
   CameraInstantMouseSteer = 252u,
   /// <summary><para>CameraToggleMouseSteer</para></summary>
   [System.ComponentModel.Description("CameraToggleMouseSteer")]
   CameraToggleMouseSteer = 253u,
   /// <summary><para>CameraFlightMode</para></summary>
   [System.ComponentModel.Description("CameraFlightMode")]
   CameraFlightMode = 254u,
   /// <summary><para>CameraIncreaseFOV</para></summary>
   [System.ComponentModel.Description("CameraIncreaseFOV")]
   CameraIncreaseFOV = 255u,
   /// <summary><para>CameraDecreaseFOV</para></summary>
   [System.ComponentModel.Description("CameraDecreaseFOV")]
   CameraDecreaseFOV = 256u,
   /// <summary><para>CameraMoveRight</para></summary>
   [System.ComponentModel.Description("CameraMoveRight")]
   CameraMoveRight = 257u,
   /// <summary><para>CameraMoveDown</para></summary>
   [System.ComponentModel.Description("CameraMoveDown")]
   CameraMoveDown = 258u,
   /// <summary><para>CameraMoveUp</para></summary>
   [System.ComponentModel.Description("CameraMoveUp")]
   CameraMoveUp = 259u,
   /// <summary><para>CameraMoveLeft</para></summary>
   [System.ComponentModel.Description("CameraMoveLeft")]
   CameraMoveLeft = 260u,
   /// <summary><para>TapLeft</para></summary>
   [System.ComponentModel.Description("TapLeft")]
   TapLeft = 261u,
   /// <summary><para>TapMid</para></summary>
   [System.ComponentModel.Description("TapMid")]
   TapMid = 262u,
   /// <summary><para>TapRight</para></summary>
   [System.ComponentModel.Description("TapRight")]
   TapRight = 263u,
   /// <summary><para>MovementTurnOrStrafeRight</para></summary>
   /// <remarks>Strafes right, but if a directional key is active will turn instead.</remarks>
   [System.ComponentModel.Description("MovementTurnOrStrafeRight")]
   MovementTurnOrStrafeRight = 264u,
   /// <summary><para>MovementTurnOrStrafeLeft</para></summary>
   /// <remarks>Strafes left, but if a directional key is active will turn instead.</remarks>
   [System.ComponentModel.Description("MovementTurnOrStrafeLeft")]
   MovementTurnOrStrafeLeft = 265u,
   /// <summary><para>AlternateSelectLeft</para></summary>
   [System.ComponentModel.Description("AlternateSelectLeft")]
   AlternateSelectLeft = 266u,
   /// <summary><para>AbsPointerX</para></summary>
   [System.ComponentModel.Description("AbsPointerX")]
   AbsPointerX = 267u,
   /// <summary><para>AbsPointerY</para></summary>
   [System.ComponentModel.Description("AbsPointerY")]
   AbsPointerY = 268u,
   /// <summary><para>RelPointerX</para></summary>
   [System.ComponentModel.Description("RelPointerX")]
   RelPointerX = 269u,
   /// <summary><para>RelPointerY</para></summary>
   [System.ComponentModel.Description("RelPointerY")]
   RelPointerY = 270u,
   /// <summary><para>AlternateTapRight</para></summary>
   [System.ComponentModel.Description("AlternateTapRight")]
   AlternateTapRight = 271u,
   /// <summary><para>AlternateTapMid</para></summary>
   [System.ComponentModel.Description("AlternateTapMid")]
   AlternateTapMid = 272u,
   /// <summary><para>AlternateSelectDblRight</para></summary>
   [System.ComponentModel.Description("AlternateSelectDblRight")]
   AlternateSelectDblRight = 273u,
   /// <summary><para>AlternateSelectMid</para></summary>
   [System.ComponentModel.Description("AlternateSelectMid")]
   AlternateSelectMid = 274u,
   /// <summary><para>AlternateTapLeft</para></summary>
   [System.ComponentModel.Description("AlternateTapLeft")]
   AlternateTapLeft = 275u,
   /// <summary><para>AlternateSelectDblMid</para></summary>
   [System.ComponentModel.Description("AlternateSelectDblMid")]
   AlternateSelectDblMid = 276u,
   /// <summary><para>AlternateScrollDown</para></summary>
   [System.ComponentModel.Description("AlternateScrollDown")]
   AlternateScrollDown = 277u,
   /// <summary><para>AlternateSelectDblLeft</para></summary>
   [System.ComponentModel.Description("AlternateSelectDblLeft")]
   AlternateSelectDblLeft = 278u,
   /// <summary><para>AlternateSelectRight</para></summary>
   [System.ComponentModel.Description("AlternateSelectRight")]
   AlternateSelectRight = 279u,
   /// <summary><para>AlternateScrollUp</para></summary>
   [System.ComponentModel.Description("AlternateScrollUp")]
   AlternateScrollUp = 280u,
   /// <summary><para>AbsPointerUp</para></summary>
   [System.ComponentModel.Description("AbsPointerUp")]
   AbsPointerUp = 281u,
   /// <summary><para>AbsPointerRight</para></summary>
   [System.ComponentModel.Description("AbsPointerRight")]
   AbsPointerRight = 282u,
   /// <summary><para>AbsPointerLeft</para></summary>
   [System.ComponentModel.Description("AbsPointerLeft")]
   AbsPointerLeft = 283u,
   /// <summary><para>AbsPointerDown</para></summary>
   [System.ComponentModel.Description("AbsPointerDown")]
   AbsPointerDown = 284u,
   /// <summary><para>AcceptKey</para></summary>
   [System.ComponentModel.Description("AcceptKey")]
   AcceptKey = 285u,
   /// <summary><para>ToggleStringTokenDebugger</para></summary>
   [System.ComponentModel.Description("ToggleStringTokenDebugger")]
   ToggleStringTokenDebugger = 286u,
   /// <summary><para>InstantStringTokenDebugger</para></summary>
   [System.ComponentModel.Description("InstantStringTokenDebugger")]
   InstantStringTokenDebugger = 287u,
   /// <summary><para>MovementForwardCameraMovement</para></summary>
   [System.ComponentModel.Description("MovementForwardCameraMovement")]
   MovementForwardCameraMovement = 289u,
   /// <summary><para>TogglePerfGraph</para></summary>
   [System.ComponentModel.Description("TogglePerfGraph")]
   TogglePerfGraph = 290u,
   /// <summary><para>ToggleBlockUI</para></summary>
   [System.ComponentModel.Description("ToggleBlockUI")]
   ToggleBlockUI = 291u,
   /// <summary><para>ToggleEntityNodeLabels</para></summary>
   [System.ComponentModel.Description("ToggleEntityNodeLabels")]
   ToggleEntityNodeLabels = 292u,
   /// <summary><para>MovementForwardCameraMovementToggleMouseSteer</para></summary>
   [System.ComponentModel.Description("MovementForwardCameraMovementToggleMouseSteer")]
   MovementForwardCameraMovementToggleMouseSteer = 293u,
   /// <summary><para>CameraRotateRollRight</para></summary>
   [System.ComponentModel.Description("CameraRotateRollRight")]
   CameraRotateRollRight = 303u,
   /// <summary><para>CameraRotateRollLeft</para></summary>
   [System.ComponentModel.Description("CameraRotateRollLeft")]
   CameraRotateRollLeft = 304u,
   /// <summary><para>ScrollDownCtrl</para></summary>
   [System.ComponentModel.Description("ScrollDownCtrl")]
   ScrollDownCtrl = 307u,
   /// <summary><para>ScrollUpCtrl</para></summary>
   [System.ComponentModel.Description("ScrollUpCtrl")]
   ScrollUpCtrl = 308u,
   /// <summary><para>CameraRotateRollReset</para></summary>
   [System.ComponentModel.Description("CameraRotateRollReset")]
   CameraRotateRollReset = 309u,
}
