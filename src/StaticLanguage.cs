/*
 * Holds every piece of on-screen text as shared static fields and fills them for one language at a
 * time. It also has a helper that picks a font size so a string fits the width of a UI Text.
 * SetTexts turns the name "Chinese" into "ChineseSimplified" and then walks one long if/else-if
 * chain keyed on the language name, overwriting the fields and arrays in place. A name with no
 * branch leaves everything as it was. Arabic literals pass through ReturnRTLString before they are
 * stored. SetFontSize measures a message glyph by glyph through CalculateLengthOfMessage, steps
 * the size down until the message fits, and returns that size without applying it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// No member uses instance state: every field and method is static. The values exist once and are
/// shared by every reader, whichever object (if any) carries this component.
/// </summary>
public class StaticLanguage : MonoBehaviour
{
			/// <summary>
			/// Nothing in this class assigns this field. SetTexts takes a parameter with the same
			/// name, which hides the field inside that method, so passing a language to SetTexts
			/// leaves this field as it was, null at start.
			/// </summary>
			public static string language;
			/// <summary>
			/// Set once from styleLanguageEnum.Titan when the class is first used. Nothing in this
			/// class reads or changes it after that.
			/// </summary>
			public static int styleLanguage = styleLanguageEnum.Titan;
			// TUTORIAL
			public static string tutorialTitle;
			/// <summary>
			/// Both tutorial strings start null and get a value only when SetTexts hits a matching
			/// branch. Most Latin-script branches store an upper-case form in tutorialTitle and a
			/// capitalised form here; scripts without case store the same text in both.
			/// </summary>
			public static string tutorial;
			// MENU
			public static string[] stageTitle = new string[2];
			// STAGE
			public static string level;
			// OPTIONS
			public static string options;
			/// <summary>
			/// Like every scalar text field here, these stay null until the first SetTexts call
			/// with a listed name. A name that matches no branch keeps them null.
			/// </summary>
			public static string sound;
			public static string music;
			public static string privacy;
			// GAME
			public static string move;
			/// <summary>
			/// Each branch sets move and hint exactly once. Their length varies a lot between
			/// languages, from one short word to a multi-word phrase in Vietnamese.
			/// </summary>
			public static string hint;
			// WIN
			public static string winTitle;
			/// <summary>
			/// The percent sign moves between these two halves depending on the language. Most
			/// branches start winSentence1 with '%'. Turkish ends winSentence1 with it, and both
			/// Chinese branches end winSentence2 with it. Japanese starts winSentence2 with the
			/// full-width '％', a different character from '%'. The Arabic text is stored after
			/// processing by ReturnRTLString. Code that replaces or splits on the sign has to look
			/// in both strings and handle both characters.
			/// </summary>
			public static string winSentence1;
			public static string winSentence2;
			// CONTINUE
			public static string continueTitle;
			/// <summary>
			/// crownSentence and the other continue texts are plain literals per branch. Nothing
			/// here formats numbers or names into them.
			/// </summary>
			public static string crownSentence;
			public static string rewardSentence;
			public static string skip;
			public static string watch;
			public static string newStage;
			// RATE
			public static string rateTitle;
			/// <summary>
			/// rateSentence writes the game's name into the text of each branch, sometimes
			/// translated. Changing that name means editing every branch, not one shared constant.
			/// </summary>
			public static string rateSentence;
			public static string rateButton;
			public static string rateThanks;

			/// <summary>
			/// The sizes are fixed: SetTexts writes tutorialSentence[0..2] and stageName and
			/// stageDifficulty[0..27] by literal index. Shrinking an array makes SetTexts throw
			/// IndexOutOfRangeException at the first write past the end, and growing one leaves the
			/// new slots null. The arrays are filled in place and never replaced, so a reference
			/// taken before a language switch sees the new strings.
			/// </summary>
			public static string[] tutorialSentence = new string[3];
			/// <summary>
			/// stageName[i] and stageDifficulty[i] describe the same stage and are always written
			/// as adjacent pairs. In English, index 11 pairs "5 Mania" with "block 5 levels", and
			/// index 27 pairs "Demigod" with "block 7 to 12 levels". Moving a stage means moving
			/// both entries in every branch.
			/// </summary>
			public static string[] stageName = new string[28];
			public static string[] stageDifficulty = new string[28];

			/// <summary>
			/// Starts at 0 and this class never changes it. SetFontSize does not read it; it works
			/// from the Text's own fontSize instead.
			/// </summary>
			public static int titleFontSize = 0;

			/// <summary>
			/// Null at start and never assigned in this class. SetFontSize measures with text.font,
			/// the font of the Text passed in, not with this field.
			/// </summary>
			public static Font font;

			/// <summary>
			/// SetTexts compares against these 25 names with ==, so spelling and case must match
			/// exactly. "Chinese" has no branch of its own and is redirected to
			/// "ChineseSimplified"; every other name in this list has its own branch.
			/// </summary>
			public static string[] languageList = { "English", "French", "Spanish", "Portuguese", "German", "Russian", "Korean", "Japanese", "Italian", "Chinese", "ChineseSimplified", "ChineseTraditional", "Turkish", "Polish", "Thai", "Indonesian", "Hungarian", "Bulgarian", "Romanian", "Czech", "Greek", "Vietnamese", "SerboCroatian", "Arabic", "Malay" };
			/// <summary>
			/// This list (12 names), languageNotoList (11) and languageMoltoList (2) together hold
			/// each of the 25 languageList names exactly once, so each name belongs to exactly one
			/// group. A new language has to go into languageList, into exactly one of these three
			/// lists, and get a branch in SetTexts; otherwise SetTexts leaves the previous texts in
			/// place.
			/// </summary>
			public static string[] languageDefaultList = { "English", "French", "Spanish", "Portuguese", "German", "Italian", "Polish", "Indonesian", "Hungarian", "Czech", "SerboCroatian", "Malay" };
			/// <summary>
			/// Besides Korean, Japanese and the Chinese names, this group holds Turkish, Thai,
			/// Romanian, Greek, Vietnamese and Arabic. It contains both "Chinese" and
			/// "ChineseSimplified", so the alias and the name it maps to are in the same group.
			/// </summary>
			public static string[] languageNotoList = { "Korean", "Japanese", "Chinese", "ChineseSimplified", "ChineseTraditional", "Turkish", "Thai", "Romanian", "Greek", "Vietnamese", "Arabic" };
			/// <summary>
			/// Only Russian and Bulgarian, the two Cyrillic-script languages, are here. Neither
			/// appears in the other two groups.
			/// </summary>
			public static string[] languageMoltoList = { "Russian", "Bulgarian" };

			/// <summary>
			/// Counts down from text.fontSize and returns the first size at which the single-line
			/// width of message is under the allowed limit, or 1 if no size fits. It only computes
			/// the value, so the caller has to assign it to text.fontSize. lines raises the limit
			/// for text that may wrap: 1 or less keeps the width as is, 2 multiplies it by 1.7 and
			/// 3 by 2.7.
			/// </summary>
			public static int SetFontSize(string message, Text text, int lines = 1)
			{
						// Because it starts from the Text's current size, the result is never
						// larger than that. A Text whose fontSize is already 1 or less is returned
						// unchanged, after one measurement, without entering the loop.
						int size = text.fontSize;
						// Measured once at the starting size, so a message that already fits costs
						// a single pass over its characters.
						int length = CalculateLengthOfMessage(message, text, size);
						// sizeDelta.x equals the width only when the RectTransform's left and
						// right anchors coincide. With stretched anchors it holds the offset from
						// the anchor span, which can be 0 or negative; the loop condition then
						// stays true and the result falls to 1. The value is in the rect's own
						// units and ignores any scaling of the object or its parents.
						float sizeMax = text.transform.GetComponent<RectTransform>().sizeDelta.x;
						float sizeMultiplier = 1f;
						// Only lines above 1 widens the limit, so 0 or a negative value behaves
						// like one line.
						if (lines > 1)
						{
									// The first line counts 0.7 and each extra line counts one
									// full width. With lines = 2 and a width of 300, the limit is
									// 300 × 1.7 − 2 = 508, and sizes shrink until the measured
									// length is 507 or less. The test compares one unwrapped total
									// with the widened limit and does not model where words break,
									// so a message that passes can still need more lines than
									// given.
									sizeMultiplier = 0.7f + lines - 1;
						}
						// This keeps a 2-unit margin, and the test uses >=, so a message exactly
						// at the limit still shrinks. For example, with a width of 300 and one
						// line, sizes are tried until the total advance is 297 or less. Each step
						// remeasures every character. It stops at size 1, so a label two units wide
						// or less, which nothing fits, still ends the loop.
						while (size > 1 && length >= sizeMax * sizeMultiplier - 2)
						{
									size--;
									// Each retry asks the font for every glyph again at the new
									// size, which also adds those glyphs at that size to the
									// dynamic font texture. A 40-character message that starts at
									// size 40 and fits at 20 is measured 21 times, about 840 glyph
									// lookups.
									length = CalculateLengthOfMessage(message, text, size);
						}
						// The loop stops at size 1 whether or not the message fits, so 1 is also
						// the answer for text that never fits.
						return size;
			}

			// Calculate the length of the genrated message
			private static int CalculateLengthOfMessage(string message, Text text, int size)
			{
						// Get length of message
						int totalLength = 0;
						// The out parameter overwrites this value on every GetCharacterInfo call.
						// Declaring it outside the loop lets one struct be reused for each
						// character.
						CharacterInfo characterInfo = new CharacterInfo();
						// foreach walks UTF-16 code units, so a character outside the Basic
						// Multilingual Plane is measured as two separate halves. A null message
						// throws NullReferenceException here, and an empty one returns 0.
						foreach (char c in message)
						{
									// For a dynamic font, a glyph has to be in the font texture at
									// this size before GetCharacterInfo can report it. Without
									// this request, the lookup can fail for glyphs not yet
									// rendered at this size.
									text.font.RequestCharactersInTexture(c.ToString(), size);
									// This overload measures with the default FontStyle.Normal, so
									// a bold or italic Text is measured as regular and its real
									// width can differ.
									text.font.GetCharacterInfo(c, out characterInfo, size);
									// advance is the horizontal step to the next glyph at this
									// size, so the sum is the width of one unbroken line. Three
									// glyphs with advances 10, 12 and 10 give 32. Nothing parses
									// rich-text tags or newlines, so a tag such as <b> counts as
									// its literal characters.
									totalLength += characterInfo.advance;
						}
						// Integer pixel total. SetFontSize compares it with a float limit, so
						// fractional limits are compared exactly, with no rounding.
						return totalLength;
			}

			/// <summary>
			/// Overwrites the static texts with the strings for the given language. Matching is an
			/// exact, case-sensitive comparison down the else-if chain, so "english", null or any
			/// unlisted name matches nothing and leaves every field as it was, which is null before
			/// any successful call. Each of the 24 branches makes 83 assignments covering the same
			/// text slots, so switching between listed languages leaves nothing from the earlier
			/// language behind.
			/// </summary>
			public static void SetTexts(string language)
			{
						// The only alias: "Chinese" from languageList is redirected before the
						// chain and gets the simplified texts. The reassignment changes only the
						// local parameter, not the static language field.
						if (language == "Chinese") language = "ChineseSimplified";
						////// ENGLISH ////////////
						if (language == "English")
						{
									// English, in languageDefaultList. These 83 values are the
									// final ones when PlayerPrefs has the key "new". The block at
									// the end of this branch rewrites six stage slots when the key
									// is missing.
									tutorialTitle = "TUTORIAL";
									tutorial = "Tutorial";
									stageTitle[0] = "Standard";
									stageTitle[1] = "Premium";
									level = "Level";
									options = "OPTIONS";
									sound = "Sound";
									music = "Music";
									privacy = "Privacy";
									move = "Moves";
									hint = "Hints";
									winTitle = "Level completed!";
									winSentence1 = "% proceeded to";
									winSentence2 = "get crown";
									continueTitle = "Continue";
									crownSentence = "Crown Success!";
									// The reward terms, three hints for three minutes, are written
									// into this sentence as literal text in every branch. Changing
									// the reward amount or duration means editing all 24 branches.
									rewardSentence = "Watch a video and get 3 hints for 3 minutes!";
									skip = "SKIP";
									watch = "WATCH";
									newStage = "New!";
									rateTitle = "RATE US";
									rateSentence = "How much do you like Hexa Puzzle?";
									rateButton = "RATE";
									rateThanks = "Thanks a lot for rating our app!";
									tutorialSentence[0] = "Move the blocks to fill up the board.";
									tutorialSentence[1] = "You may have extra blocks that you don't have to use.";
									tutorialSentence[2] = "If you are stuck, use a hint to help you.";
									// Stage slots 0 to 27 follow in index order. The block counts
									// inside each stageDifficulty text are literal text and are
									// never derived from level data in this class.
									stageName[0] = "Novice";
									stageDifficulty[0] = "block 3 to 5 levels";
									stageName[1] = "Beginner";
									stageDifficulty[1] = "block 5 to 6 levels";
									stageName[2] = "Junior";
									stageDifficulty[2] = "block 3 to 6 levels";
									stageName[3] = "Regular";
									stageDifficulty[3] = "block 3 to 6 levels";
									stageName[4] = "Advanced";
									stageDifficulty[4] = "block 5 to 6 levels";
									stageName[5] = "Senior";
									stageDifficulty[5] = "block 6 to 7 levels";
									stageName[6] = "Expert";
									stageDifficulty[6] = "block 7 to 8 levels";
									stageName[7] = "Master";
									stageDifficulty[7] = "block 8 to 9 levels";
									stageName[8] = "Great Master";
									stageDifficulty[8] = "block 9 to 10 levels";
									stageName[9] = "Letter & Co";
									stageDifficulty[9] = "block 6 to 10 levels";
									stageName[10] = "Specialist";
									stageDifficulty[10] = "block 7 to 10 levels";
									stageName[11] = "5 Mania";
									stageDifficulty[11] = "block 5 levels";
									stageName[12] = "6 Mania";
									stageDifficulty[12] = "block 6 levels";
									stageName[13] = "7 Mania";
									stageDifficulty[13] = "block 7 levels";
									stageName[14] = "Scientist";
									stageDifficulty[14] = "block 6 to 7 levels";
									stageName[15] = "Scholar";
									stageDifficulty[15] = "block 7 to 8 levels";
									stageName[16] = "Rainbow A";
									stageDifficulty[16] = "block 5 to 8 levels";
									stageName[17] = "Rainbow B";
									stageDifficulty[17] = "block 5 to 8 levels";
									stageName[18] = "Champion";
									stageDifficulty[18] = "block 8 to 9 levels";
									stageName[19] = "Genious";
									stageDifficulty[19] = "block 9 to 10 levels";
									stageName[20] = "Hero";
									stageDifficulty[20] = "block 10 to 11 levels";
									stageName[21] = "Rainbow C";
									stageDifficulty[21] = "block 8 to 11 levels";
									stageName[22] = "Rainbow D";
									stageDifficulty[22] = "block 8 to 11 levels";
									stageName[23] = "8 Mania";
									stageDifficulty[23] = "block 8 levels";
									stageName[24] = "9 Mania";
									stageDifficulty[24] = "block 9 levels";
									stageName[25] = "Hexa Artist";
									stageDifficulty[25] = "block 6 to 11 levels";
									stageName[26] = "Hexa Creator";
									stageDifficulty[26] = "block 6 to 12 levels";
									stageName[27] = "Demigod";
									stageDifficulty[27] = "block 7 to 12 levels";

									// PlayerPrefs is read on every call, so the result depends on
									// whether the key exists at the moment SetTexts runs; creating
									// the key later takes effect only at the next call. Only the
									// English branch checks this key, so every other language
									// always shows the same stage order.
									if (!PlayerPrefs.HasKey("new"))
									{
												// Without the key, the names at 4 to 8 move down one
												// index and the difficulties at 5 to 8 move down
												// one. Slot 3 keeps "block 3 to 6 levels", and slot
												// 8 gets "Regular" with "block 5 to 6 levels". For
												// example, stage 4 reads "Advanced, block 5 to 6
												// levels" with the key and "Senior, block 6 to 7
												// levels" without it.
												stageName[3] = "Advanced";
												stageDifficulty[3] = "block 3 to 6 levels";
												stageName[4] = "Senior";
												stageDifficulty[4] = "block 6 to 7 levels";
												stageName[5] = "Expert";
												stageDifficulty[5] = "block 7 to 8 levels";
												stageName[6] = "Master";
												stageDifficulty[6] = "block 8 to 9 levels";
												stageName[7] = "Great Master";
												stageDifficulty[7] = "block 9 to 10 levels";
												stageName[8] = "Regular";
												stageDifficulty[8] = "block 5 to 6 levels";
									}
						}
						//////// FRENCH /////////////
						else if (language == "French")
						{
									// French, in languageDefaultList. The exclamation and question
									// marks in these texts follow a space, and
									// CalculateLengthOfMessage counts that space's advance like
									// any other character when SetFontSize measures them.
									tutorialTitle = "TUTORIEL";
									tutorial = "Tutoriel";
									stageTitle[0] = "Standard";
									stageTitle[1] = "Premium";
									level = "Niveau";
									options = "OPTIONS";
									sound = "Son";
									music = "Musique";
									privacy = "Légal";
									move = "Coups";
									hint = "Indices";
									winTitle = "Niveau terminé !";
									winSentence1 = "% réalisé pour";
									winSentence2 = "être couronné";
									continueTitle = "Continuer";
									crownSentence = "Nouvelle couronne !";
									rewardSentence = "Voir une vidéo pour avoir 3 indices pendant 3 minutes !";
									skip = "PASSER";
									watch = "VOIR";
									newStage = "Nouveau !";
									rateTitle = "NOTEZ-NOUS";
									rateSentence = "Comment aimez-vous Hexa Puzzle ?";
									rateButton = "NOTER";
									rateThanks = "Merci beaucoup d'avoir noté notre app !";
									tutorialSentence[0] = "Déplacez les blocs pour remplir la grille.";
									tutorialSentence[1] = "Il est possible qu'il y ait des blocs inutilisables.";
									tutorialSentence[2] = "Si besoin d'aide, utilisez les indices.";
									stageName[0] = "Novice";
									stageDifficulty[0] = "niveaux de 3 à 5 blocs";
									stageName[1] = "Débutant";
									stageDifficulty[1] = "niveaux de 5 à 6 blocs";
									stageName[2] = "Junior";
									stageDifficulty[2] = "niveaux de 3 à 6 blocs";
									stageName[3] = "Régulier";
									stageDifficulty[3] = "niveaux de 3 à 6 blocs";
									stageName[4] = "Avancé";
									stageDifficulty[4] = "niveaux de 5 à 6 blocs";
									stageName[5] = "Senior";
									stageDifficulty[5] = "niveaux de 6 à 7 blocs";
									stageName[6] = "Expert";
									stageDifficulty[6] = "niveaux de 7 à 8 blocs";
									stageName[7] = "Maître";
									stageDifficulty[7] = "niveaux de 8 à 9 blocs";
									stageName[8] = "Grand Maître";
									stageDifficulty[8] = "niveaux de 9 à 10 blocs";
									stageName[9] = "Lettres & Co";
									stageDifficulty[9] = "niveaux de 6 à 10 blocs";
									stageName[10] = "Spécialiste";
									stageDifficulty[10] = "niveaux de 7 à 10 blocs";
									// The single-count stages 11 to 13, 23 and 24 keep the digit
									// before the word here, as in English. Polish and Romanian put
									// it after.
									stageName[11] = "5 Passion";
									stageDifficulty[11] = "niveaux de 5 blocs";
									stageName[12] = "6 Passion";
									stageDifficulty[12] = "niveaux de 6 blocs";
									stageName[13] = "7 Passion";
									stageDifficulty[13] = "niveaux de 7 blocs";
									stageName[14] = "Scientifique";
									stageDifficulty[14] = "niveaux de 6 à 7 blocs";
									stageName[15] = "Érudit";
									stageDifficulty[15] = "niveaux de 7 à 8 blocs";
									stageName[16] = "Gamme A";
									stageDifficulty[16] = "niveaux de 5 à 8 blocs";
									stageName[17] = "Gamme B";
									stageDifficulty[17] = "niveaux de 5 à 8 blocs";
									stageName[18] = "Champion";
									stageDifficulty[18] = "niveaux de 8 à 9 blocs";
									stageName[19] = "Génie";
									stageDifficulty[19] = "niveaux de 9 à 10 blocs";
									stageName[20] = "Héros";
									stageDifficulty[20] = "niveaux de 10 à 11 blocs";
									stageName[21] = "Gamme C";
									stageDifficulty[21] = "niveaux de 8 à 11 blocs";
									stageName[22] = "Gamme D";
									stageDifficulty[22] = "niveaux de 8 à 11 blocs";
									stageName[23] = "8 Passion";
									stageDifficulty[23] = "niveaux de 8 blocs";
									stageName[24] = "9 Passion";
									stageDifficulty[24] = "niveaux de 9 blocs";
									stageName[25] = "Hexa Artiste";
									stageDifficulty[25] = "niveaux de 6 à 11 blocs";
									stageName[26] = "Hexa Créateur";
									stageDifficulty[26] = "niveaux de 6 à 12 blocs";
									stageName[27] = "Demi-dieu";
									stageDifficulty[27] = "niveaux de 7 à 12 blocs";
						}
						////// SPANISH //////////////
						else if (language == "Spanish")
						{
									// Spanish, in languageDefaultList. The inverted marks '¡' and
									// '¿' open several texts; they are extra glyphs the Text's
									// font has to contain, and SetFontSize requests them like any
									// other character.
									tutorialTitle = "TUTORIAL";
									tutorial = "Tutorial";
									stageTitle[0] = "Estándar";
									stageTitle[1] = "Premium";
									level = "Nivel";
									options = "OPCIONES";
									sound = "Sonido";
									music = "Mùsica";
									privacy = "Legal";
									move = "Jugadas";
									hint = "Pistas";
									winTitle = "¡Nivel completo!";
									winSentence1 = "% obtenido para";
									winSentence2 = "ser coronado";
									continueTitle = "Continuar";
									crownSentence = "¡Nueva corona!";
									rewardSentence = "¡Mira el video y disfruta 3 pistas durante 3 minutos!";
									skip = "SALTAR";
									watch = "MIRAR";
									newStage = "¡Nuevo!";
									rateTitle = "NOTA";
									rateSentence = "¿Cuánto te gusta Hexa Puzzle?";
									rateButton = "CALIFICAR";
									rateThanks = "¡Muchas gracias por calificar nuestra app!";
									tutorialSentence[0] = "Mueve los bloques para llenar el tablero.";
									tutorialSentence[1] = "Pueden haber bloques de más que no necesites.";
									tutorialSentence[2] = "Si estás atrapado, usa les pistas.";
									stageName[0] = "Aprendiz";
									stageDifficulty[0] = "nivel con 3 a 5 bloques";
									stageName[1] = "Principiante";
									stageDifficulty[1] = "nivel con 5 a 6 bloques";
									stageName[2] = "Junior";
									stageDifficulty[2] = "nivel con 3 a 6 bloques";
									stageName[3] = "Regular";
									stageDifficulty[3] = "nivel con 3 a 6 bloques";
									stageName[4] = "Avanzado";
									stageDifficulty[4] = "nivel con 5 a 6 bloques";
									stageName[5] = "Senior";
									stageDifficulty[5] = "nivel con 6 a 7 bloques";
									stageName[6] = "Experto";
									stageDifficulty[6] = "nivel con 7 a 8 bloques";
									stageName[7] = "Máster";
									stageDifficulty[7] = "nivel con 8 a 9 bloques";
									stageName[8] = "Gran Máster";
									stageDifficulty[8] = "nivel con 9 a 10 bloques";
									stageName[9] = "Carta y Co";
									stageDifficulty[9] = "nivel con 6 a 10 bloques";
									stageName[10] = "Especialista";
									stageDifficulty[10] = "nivel con 7 a 10 bloques";
									stageName[11] = "5 Manía";
									stageDifficulty[11] = "nivel con 5 bloques";
									stageName[12] = "6 Manía";
									stageDifficulty[12] = "nivel con 6 bloques";
									stageName[13] = "7 Manía";
									stageDifficulty[13] = "nivel con 7 bloques";
									stageName[14] = "Científico";
									stageDifficulty[14] = "nivel con 6 a 7 bloques";
									stageName[15] = "Erudito";
									stageDifficulty[15] = "nivel con 7 a 8 bloques";
									stageName[16] = "Gama A";
									stageDifficulty[16] = "nivel con 5 a 8 bloques";
									stageName[17] = "Gama B";
									stageDifficulty[17] = "nivel con 5 a 8 bloques";
									stageName[18] = "Campeón";
									stageDifficulty[18] = "nivel con 8 a 9 bloques";
									stageName[19] = "Genio";
									stageDifficulty[19] = "nivel con 9 a 10 bloques";
									stageName[20] = "Héroe";
									stageDifficulty[20] = "nivel con 10 a 11 bloques";
									stageName[21] = "Gama C";
									stageDifficulty[21] = "nivel con 8 a 11 bloques";
									stageName[22] = "Gama D";
									stageDifficulty[22] = "nivel con 8 a 11 bloques";
									stageName[23] = "8 Manía";
									stageDifficulty[23] = "nivel con 8 bloques";
									stageName[24] = "9 Manía";
									stageDifficulty[24] = "nivel con 9 bloques";
									stageName[25] = "Hexa Artista";
									stageDifficulty[25] = "nivel con 6 a 11 bloques";
									stageName[26] = "Hexa Creador";
									stageDifficulty[26] = "nivel con 6 a 12 bloques";
									stageName[27] = "Semidiós";
									stageDifficulty[27] = "nivel con 7 a 12 bloques";
						}
						////// GERMAN /////////////////
						else if (language == "German")
						{
									// German, in languageDefaultList. Its stageDifficulty texts
									// hold only the block range and the word for blocks, with no
									// word for levels, so they are shorter than the French or
									// Czech ones.
									tutorialTitle = "TUTORIAL";
									tutorial = "Tutorial";
									stageTitle[0] = "Standard";
									stageTitle[1] = "Premium";
									level = "Niveau";
									options = "OPTIONEN";
									sound = "Töne";
									music = "Musik";
									privacy = "Legal";
									move = "Züge";
									hint = "Hinweise";
									winTitle = "Niveau abgeschlossen!";
									winSentence1 = "% bis zur nächsten";
									winSentence2 = "Krone";
									continueTitle = "Fortsetzen";
									crownSentence = "Krone Erfolg!";
									// One of the longest rewardSentence values among the
									// Latin-script branches. With SetFontSize and lines = 1, a
									// label sized for the English sentence would get a smaller
									// size here.
									rewardSentence = "Sehen Sie sich ein Video an, um 3 Hinweise für 3 Minuten zu erhalten!";
									skip = "ÜBERSPRINGEN";
									watch = "ANSCHAUEN";
									newStage = "Neu!";
									rateTitle = "BEWERTE UNS";
									rateSentence = "Wie viel magst du Hexa Puzzle ?";
									rateButton = "BEWERTEN";
									rateThanks = "Vielen Dank für die Bewertung unserer App!";
									tutorialSentence[0] = "Verschiebe die Blöcke, um das Spielbrett zu füllen.";
									tutorialSentence[1] = "Es ist möglich, dass Sie extra nutzlose Blöcke haben.";
									tutorialSentence[2] = "Wenn Sie feststecken, benutzen Sie Hinweise.";
									stageName[0] = "Anfänger";
									stageDifficulty[0] = "3 bis 5 Blöcken";
									stageName[1] = "Neuling";
									stageDifficulty[1] = "5 bis 6 Blöcken";
									stageName[2] = "Junior";
									stageDifficulty[2] = "3 bis 6 Blöcken";
									stageName[3] = "Regular";
									stageDifficulty[3] = "3 bis 6 Blöcken";
									stageName[4] = "Fortgeschritten";
									stageDifficulty[4] = "5 bis 6 Blöcken";
									stageName[5] = "Senior";
									stageDifficulty[5] = "6 bis 7 Blöcken";
									stageName[6] = "Experte";
									stageDifficulty[6] = "7 bis 8 Blöcken";
									stageName[7] = "Meister";
									stageDifficulty[7] = "8 bis 9 Blöcken";
									stageName[8] = "Großer Meister";
									stageDifficulty[8] = "9 bis 10 Blöcken";
									stageName[9] = "Brief & Co.";
									stageDifficulty[9] = "6 bis 10 Blöcken";
									stageName[10] = "Spezialist";
									stageDifficulty[10] = "7 bis 10 Blöcken";
									stageName[11] = "5 Manie";
									stageDifficulty[11] = "5 Blöcken";
									stageName[12] = "6 Manie";
									stageDifficulty[12] = "6 Blöcken";
									stageName[13] = "7 Manie";
									stageDifficulty[13] = "7 Blöcken";
									stageName[14] = "Techniker";
									stageDifficulty[14] = "6 bis 7 Blöcken";
									stageName[15] = "Gelehrte";
									stageDifficulty[15] = "7 bis 8 Blöcken";
									stageName[16] = "Palette A";
									stageDifficulty[16] = "5 bis 8 Blöcken";
									stageName[17] = "Palette B";
									stageDifficulty[17] = "5 bis 8 Blöcken";
									stageName[18] = "Champion";
									stageDifficulty[18] = "8 bis 9 Blöcken";
									stageName[19] = "Genie";
									stageDifficulty[19] = "9 bis 10 Blöcken";
									stageName[20] = "Held";
									stageDifficulty[20] = "10 bis 11 Blöcken";
									stageName[21] = "Palette C";
									stageDifficulty[21] = "8 bis 11 Blöcken";
									stageName[22] = "Palette D";
									stageDifficulty[22] = "8 bis 11 Blöcken";
									stageName[23] = "8 Manie";
									stageDifficulty[23] = "8 Blöcken";
									stageName[24] = "9 Manie";
									stageDifficulty[24] = "9 Blöcken";
									stageName[25] = "Hexa Künstler";
									stageDifficulty[25] = "6 bis 11 Blöcken";
									stageName[26] = "Hexa Schöpfer";
									stageDifficulty[26] = "6 bis 12 Blöcken";
									stageName[27] = "Halbgott";
									stageDifficulty[27] = "7 bis 12 Blöcken";
						}
						////// PORTUGUESE //////////////
						else if (language == "Portuguese")
						{
									// Portuguese, in languageDefaultList. It follows the common
									// layout, with '%' leading winSentence1 and the digit before
									// the word in the single-count stage names.
									tutorialTitle = "TUTORIAL";
									tutorial = "Tutorial";
									stageTitle[0] = "Padrão";
									stageTitle[1] = "Premium";
									level = "Nível";
									options = "OPÇÕES";
									sound = "Som";
									music = "Música";
									privacy = "Juridico";
									move = "Movimentos";
									hint = "Dicas";
									winTitle = "Nível concluído!";
									winSentence1 = "% procederam a";
									winSentence2 = "obter coroa";
									continueTitle = "Continuar";
									crownSentence = "Coroa obtida!";
									rewardSentence = "Assista a um vídeo e aproveite 3 dicas durante 3 minutos!";
									skip = "PULAR";
									watch = "ASSISTA";
									newStage = "Novo!";
									rateTitle = "NOS AVALIE";
									rateSentence = "Quanto você gosta do Hexa Puzzle?";
									rateButton = "AVALIAR";
									rateThanks = "Muito obrigado por avaliar o nosso aplicativo!";
									tutorialSentence[0] = "Mova os blocos para preencher o tabuleiro.";
									tutorialSentence[1] = "Você pode ter blocos extras que você não deve usar.";
									tutorialSentence[2] = "Se você estiver preso, use as dicas.";
									stageName[0] = "Novato";
									stageDifficulty[0] = "níveis de 3 a 5 blocos";
									stageName[1] = "Principiante";
									stageDifficulty[1] = "níveis de 5 a 6 blocos";
									stageName[2] = "Júnior";
									stageDifficulty[2] = "níveis de 3 a 6 blocos";
									stageName[3] = "Regular";
									stageDifficulty[3] = "níveis de 3 a 6 blocos";
									stageName[4] = "Avançado";
									stageDifficulty[4] = "níveis de 5 a 6 blocos";
									stageName[5] = "Senior";
									stageDifficulty[5] = "níveis de 6 a 7 blocos";
									stageName[6] = "Perito";
									stageDifficulty[6] = "níveis de 7 a 8 blocos";
									stageName[7] = "Mestre";
									stageDifficulty[7] = "níveis de 8 a 9 blocos";
									stageName[8] = "Grande Mestre";
									stageDifficulty[8] = "níveis de 9 a 10 blocos";
									stageName[9] = "Letras & Co.";
									stageDifficulty[9] = "níveis de 6 a 10 blocos";
									stageName[10] = "Especialista";
									stageDifficulty[10] = "níveis de 7 a 10 blocos";
									stageName[11] = "5 Mania";
									stageDifficulty[11] = "níveis de 5 blocos";
									stageName[12] = "6 Mania";
									stageDifficulty[12] = "níveis de 6 blocos";
									stageName[13] = "7 Mania";
									stageDifficulty[13] = "níveis de 7 blocos";
									stageName[14] = "Cientista";
									stageDifficulty[14] = "níveis de 6 a 7 blocos";
									stageName[15] = "Sábio";
									stageDifficulty[15] = "níveis de 7 a 8 blocos";
									stageName[16] = "Gama A";
									stageDifficulty[16] = "níveis de 5 a 8 blocos";
									stageName[17] = "Gama B";
									stageDifficulty[17] = "níveis de 5 a 8 blocos";
									stageName[18] = "Campeão";
									stageDifficulty[18] = "níveis de 8 a 9 blocos";
									stageName[19] = "Gênio";
									stageDifficulty[19] = "níveis de 9 a 10 blocos";
									stageName[20] = "Herói";
									stageDifficulty[20] = "níveis de 10 a 11 blocos";
									stageName[21] = "Gama C";
									stageDifficulty[21] = "níveis de 8 a 11 blocos";
									stageName[22] = "Gama D";
									stageDifficulty[22] = "níveis de 8 a 11 blocos";
									stageName[23] = "8 Mania";
									stageDifficulty[23] = "níveis de 8 blocos";
									stageName[24] = "9 Mania";
									stageDifficulty[24] = "níveis de 9 blocos";
									stageName[25] = "Hexa Artista";
									stageDifficulty[25] = "níveis de 6 a 11 blocos";
									stageName[26] = "Hexa Criador";
									stageDifficulty[26] = "níveis de 6 a 12 blocos";
									stageName[27] = "Semideus";
									stageDifficulty[27] = "níveis de 7 a 12 blocos";
						}
						////// RUSSIAN //////////////////
						else if (language == "Russian")
						{
									// Russian, one of the two names in languageMoltoList, the
									// group it shares with Bulgarian. The Cyrillic glyphs must
									// exist in the Text's font for the measurements in
									// CalculateLengthOfMessage to reflect them.
									tutorialTitle = "РУКОВОДСТВО";
									tutorial = "Руководство";
									stageTitle[0] = "стандарт";
									stageTitle[1] = "премия";
									level = "Уровень";
									options = "ОПЦИИ";
									sound = "Звук";
									music = "Музыка";
									privacy = "Пегальный";
									move = "Ходы";
									hint = "Подсказки";
									winTitle = "Уровень пройден !";
									winSentence1 = "% пройденные";
									winSentence2 = "до коронации";
									continueTitle = "Продолжить";
									crownSentence = "Коронация !";
									rewardSentence = "Посмотрите видео и получите 3 подсказок за 3 минуты !";
									skip = "ПРОПУСКАТЬ";
									watch = "СМОТРЕТЬ";
									newStage = "новый !";
									rateTitle = "ОЦЕНИТЕ НАС";
									rateSentence = "Насколько Вам понравился шестиугольные пазл ?";
									rateButton = "ОЦЕНКА";
									rateThanks = "Спасибо большое за то, что оценили наше приложение !";
									tutorialSentence[0] = "Передвигайте блоки чтобы заполнить пространство.";
									tutorialSentence[1] = "Возможно, Вам попадутся блоки, которые не нужно использовать.";
									tutorialSentence[2] = "Если Вы не можете пройти дальше, использование подсказки.";
									stageName[0] = "Дебютант";
									stageDifficulty[0] = "Уровни c 3 до 5 блоками";
									stageName[1] = "Новичок";
									stageDifficulty[1] = "Уровни c 5 до 6 блоками";
									stageName[2] = "Джуниор";
									stageDifficulty[2] = "Уровни c 3 до 6 блоками";
									stageName[3] = "Завсегдатай";
									stageDifficulty[3] = "Уровни c 3 до 6 блоками";
									stageName[4] = "Продвинутый";
									stageDifficulty[4] = "Уровни c 5 до 6 блоками";
									stageName[5] = "Старший";
									stageDifficulty[5] = "Уровни c 6 до 7 блоками";
									stageName[6] = "Эксперт";
									stageDifficulty[6] = "Уровни c 7 до 8 блоками";
									stageName[7] = "Мастер";
									stageDifficulty[7] = "Уровни c 8 до 9 блоками";
									stageName[8] = "Гранд мастер";
									stageDifficulty[8] = "Уровни c 9 до 10 блоками";
									stageName[9] = "Письма";
									stageDifficulty[9] = "Уровни c 6 до 10 блоками";
									stageName[10] = "Специалист";
									stageDifficulty[10] = "Уровни c 7 до 10 блоками";
									stageName[11] = "5 мания";
									stageDifficulty[11] = "Уровни с 5 блоками";
									stageName[12] = "6 мания";
									stageDifficulty[12] = "Уровни с 6 блоками";
									stageName[13] = "7 мания";
									stageDifficulty[13] = "Уровни с 7 блоками";
									stageName[14] = "Ученый";
									stageDifficulty[14] = "Уровни с 6 до 7 блоками";
									stageName[15] = "филолог";
									stageDifficulty[15] = "Уровни с 7 до 8 блоками";
									stageName[16] = "Ассортимент А";
									stageDifficulty[16] = "Уровни с 5 до 8 блоками";
									stageName[17] = "Ассортимент Б";
									stageDifficulty[17] = "Уровни с 5 до 8 блоками";
									stageName[18] = "чемпион";
									stageDifficulty[18] = "Уровни с 8 до 9 блоками";
									stageName[19] = "Гениальная";
									stageDifficulty[19] = "Уровни с 9 до 10 блоками";
									stageName[20] = "герой";
									stageDifficulty[20] = "Уровни с 10 до 11 блоками";
									stageName[21] = "Ассортимент В";
									stageDifficulty[21] = "Уровни с 8 до 11 блоками";
									stageName[22] = "Ассортимент Г";
									stageDifficulty[22] = "Уровни с 8 до 11 блоками";
									stageName[23] = "8 мания";
									stageDifficulty[23] = "Уровни с 8 блоками";
									stageName[24] = "9 мания";
									stageDifficulty[24] = "Уровни с 9 блоками";
									stageName[25] = "Hexa художник";
									stageDifficulty[25] = "Уровни с 6 до 11 блоками";
									stageName[26] = "Hexa творец";
									stageDifficulty[26] = "Уровни с 6 до 12 блоками";
									stageName[27] = "Пол-бог";
									stageDifficulty[27] = "Уровни с 7 до 12 блоками";
						}
						////// KOREAN /////////////////
						else if (language == "Korean")
						{
									// Korean, in languageNotoList. The stageDifficulty ranges use
									// an ASCII '~' between the numbers instead of a word.
									tutorialTitle = "튜토리얼";
									tutorial = "튜토리얼";
									stageTitle[0] = "표준";
									stageTitle[1] = "프리미엄";
									level = "레벨";
									options = "옵션";
									sound = "소리";
									music = "음악";
									privacy = "적법한";
									move = "이동";
									hint = "힌트";
									winTitle = "레벨 완성!";
									winSentence1 = "% 왕관 획득까지";
									winSentence2 = "진행됨";
									continueTitle = "계속";
									crownSentence = "왕관 성공!";
									rewardSentence = "비디오를 보고 3분간 3번의 힌트를 얻으세요!";
									skip = "건너뛰기";
									watch = "보기";
									newStage = "새 소식!";
									rateTitle = "평가해 주세요";
									rateSentence = "헥사 퍼즐을 얼마나 좋아하시나요?";
									rateButton = "평가하기";
									rateThanks = "우리의 앱을 평가해 주셔서 감사합니다!";
									tutorialSentence[0] = "블록을 이동해서 보드를 채우세요.";
									tutorialSentence[1] = "사용해서는 안 되는 여분의 블록이 있을 수 있습니다.";
									tutorialSentence[2] = "방법이 없다면 힌트를 사용하여 도움을 받으세요.";
									stageName[0] = "초보자";
									stageDifficulty[0] = "블록 3~5레벨";
									stageName[1] = "초급자";
									stageDifficulty[1] = "블록 5~6레벨";
									stageName[2] = "주니어";
									stageDifficulty[2] = "블록 3~6레벨";
									stageName[3] = "보통";
									stageDifficulty[3] = "블록 3~6레벨";
									stageName[4] = "진급자";
									stageDifficulty[4] = "블록 5~6레벨";
									stageName[5] = "시니어";
									stageDifficulty[5] = "블록 6~7레벨";
									stageName[6] = "전문가";
									stageDifficulty[6] = "블록 7~8레벨";
									stageName[7] = "석사";
									stageDifficulty[7] = "블록 8~9레벨";
									stageName[8] = "거장";
									stageDifficulty[8] = "블록 9~10레벨";
									stageName[9] = "편지";
									stageDifficulty[9] = "블록 6~10레벨";
									stageName[10] = "스페셜리스트";
									stageDifficulty[10] = "블록 7~10레벨";
									stageName[11] = "5 마니아";
									stageDifficulty[11] = "블록 5레벨";
									stageName[12] = "6 마니아";
									stageDifficulty[12] = "블록 6레벨";
									stageName[13] = "7 마니아";
									stageDifficulty[13] = "블록 7레벨";
									stageName[14] = "과학자";
									stageDifficulty[14] = "블록 6~7레벨";
									stageName[15] = "학자";
									stageDifficulty[15] = "블록 7~8레벨";
									stageName[16] = "레인보우 A";
									stageDifficulty[16] = "블록 5~8레벨";
									stageName[17] = "레인보우 B";
									stageDifficulty[17] = "블록 5~8레벨";
									stageName[18] = "챔피언";
									stageDifficulty[18] = "블록 8~9레벨";
									stageName[19] = "천재";
									stageDifficulty[19] = "블록 9~10레벨";
									stageName[20] = "히어로";
									stageDifficulty[20] = "블록 10~11레벨";
									stageName[21] = "레인보우 C";
									stageDifficulty[21] = "블록 8~11레벨";
									stageName[22] = "레인보우 D";
									stageDifficulty[22] = "블록 8~11레벨";
									stageName[23] = "8 마니아";
									stageDifficulty[23] = "블록 8레벨";
									stageName[24] = "9 마니아";
									stageDifficulty[24] = "블록 9레벨";
									stageName[25] = "헥사 아티스트";
									stageDifficulty[25] = "블록 6~11레벨";
									stageName[26] = "헥사 크리에이터";
									stageDifficulty[26] = "블록 6~12레벨";
									stageName[27] = "반신반인";
									stageDifficulty[27] = "블록 7~12레벨";
						}
						////// JAPANESE ///////////////
						else if (language == "Japanese")
						{
									// Japanese, in languageNotoList. The stageDifficulty ranges
									// use the full-width tilde '～', and tutorialTitle and tutorial
									// hold the same text because the script has no case.
									tutorialTitle = "チュートリアル";
									tutorial = "チュートリアル";
									stageTitle[0] = "スタンダード";
									stageTitle[1] = "プレミアム";
									level = "レベル";
									options = "オプション";
									sound = "サウンド";
									music = "ミュージック";
									privacy = "法的";
									move = "動き";
									hint = "ヒント";
									winTitle = "レベルクリア！";
									winSentence1 = "クラウン獲得へ";
									winSentence2 = "％前進";
									continueTitle = "続ける";
									crownSentence = "クラウン成功！";
									rewardSentence = "動画を3分見てヒントを3つゲット！";
									skip = "スキップ";
									watch = "見る";
									newStage = "新しい！";
									rateTitle = "私たちを評価してください";
									rateSentence = "ヘキサパズルは気に入りましたか？";
									rateButton = "評価";
									rateThanks = "私たちのアプリの評価大変ありがとうございます！";
									tutorialSentence[0] = "ブロックを動かしてボードを全て埋めましょう。";
									tutorialSentence[1] = "使ってはいけない余分なブロックもあります。";
									tutorialSentence[2] = "行き詰ったらヒントに頼ろう。";
									stageName[0] = "初心者";
									stageDifficulty[0] = "ブロック3～5レベル";
									stageName[1] = "ビギナー";
									stageDifficulty[1] = "ブロック5～6レベル";
									stageName[2] = "ジュニア";
									stageDifficulty[2] = "ブロック3～6レベル";
									stageName[3] = "レギュラー";
									stageDifficulty[3] = "ブロック3～6レベル";
									stageName[4] = "上級";
									stageDifficulty[4] = "ブロック5～6レベル";
									stageName[5] = "シニア";
									stageDifficulty[5] = "ブロック6～7レベル";
									stageName[6] = "エキスパート";
									stageDifficulty[6] = "ブロック7～8レベル";
									stageName[7] = "マスター";
									stageDifficulty[7] = "ブロック8～9レベル";
									stageName[8] = "グレートマスター";
									stageDifficulty[8] = "ブロック9～10レベル";
									stageName[9] = "手紙";
									stageDifficulty[9] = "ブロック6～10レベル";
									stageName[10] = "スペシャリスト";
									stageDifficulty[10] = "ブロック7～10レベル";
									stageName[11] = "5マニア";
									stageDifficulty[11] = "ブロック5レベル";
									stageName[12] = "6マニア";
									stageDifficulty[12] = "ブロック6レベル";
									stageName[13] = "7マニア";
									stageDifficulty[13] = "ブロック7レベル";
									stageName[14] = "科学者";
									stageDifficulty[14] = "ブロック6～7レベル";
									stageName[15] = "学者";
									stageDifficulty[15] = "ブロック7～8レベル";
									stageName[16] = "レインボーA";
									stageDifficulty[16] = "ブロック5～8レベル";
									stageName[17] = "レインボーB";
									stageDifficulty[17] = "ブロック5～8レベル";
									stageName[18] = "チャンピオン";
									stageDifficulty[18] = "ブロック8～9レベル";
									stageName[19] = "天才";
									stageDifficulty[19] = "ブロック9～10レベル";
									stageName[20] = "ヒーロー";
									stageDifficulty[20] = "ブロック10～11レベル";
									stageName[21] = "レインボーC";
									stageDifficulty[21] = "ブロック8～11レベル";
									stageName[22] = "レインボーD";
									stageDifficulty[22] = "ブロック8～11レベル";
									stageName[23] = "8マニア";
									stageDifficulty[23] = "ブロック8レベル";
									stageName[24] = "9マニア";
									stageDifficulty[24] = "ブロック9レベル";
									stageName[25] = "ヘキサアーティスト";
									stageDifficulty[25] = "ブロック6～11レベル";
									stageName[26] = "ヘキサクリエーター";
									stageDifficulty[26] = "ブロック6～12レベル";
									stageName[27] = "半神半人";
									stageDifficulty[27] = "ブロック7～12レベル";
						}
						////// ITALIAN //////////////////
						else if (language == "Italian")
						{
									// Italian, in languageDefaultList. Like French, it leaves a
									// space before '!' and '?' in several texts. It is the only
									// branch whose stage 15 and 16 names are unrelated to the
									// names in the other Romance-language branches.
									tutorialTitle = "TUTORIAL";
									tutorial = "Tutorial";
									stageTitle[0] = "Standard";
									stageTitle[1] = "Premium";
									level = "Livello";
									options = "OPZIONI";
									sound = "Suono";
									music = "Musica";
									privacy = "Legale";
									move = "Mosse";
									hint = "Suggerimenti";
									winTitle = "Livello completato !";
									winSentence1 = "% completata per";
									winSentence2 = "ottenere la corona";
									continueTitle = "Continuare";
									crownSentence = "Nuova corona !";
									rewardSentence = "Guarda questo video ed ottieni 3 suggerimenti per 3 minuti !";
									skip = "SALTARE";
									watch = "GUARDARE";
									newStage = "Nuovo !";
									rateTitle = "DACCI UNA VALUTAZIONE";
									rateSentence = "Quanto ti piace Hexa Puzzle ?";
									rateButton = "VALUTARE";
									rateThanks = "Grazie per aver valutato la nostra app !";
									tutorialSentence[0] = "Sposta i blocchi per riempire il tavoliere.";
									tutorialSentence[1] = "Potresti avere dei blocchi in più che non dovrai usare.";
									tutorialSentence[2] = "Se non riesci a proseguire, aiutati con i suggerimenti.";
									stageName[0] = "Novizio";
									stageDifficulty[0] = "livelli da 3 a 5 blocchi";
									stageName[1] = "Principiante";
									stageDifficulty[1] = "livelli da 5 a 6 blocchi";
									stageName[2] = "Junior";
									stageDifficulty[2] = "livelli da 3 a 6 blocchi";
									stageName[3] = "Regolare";
									stageDifficulty[3] = "livelli da 3 a 6 blocchi";
									stageName[4] = "Avanzato";
									stageDifficulty[4] = "livelli da 5 a 6 blocchi";
									stageName[5] = "Senior";
									stageDifficulty[5] = "livelli da 6 a 7 blocchi";
									stageName[6] = "Esperto";
									stageDifficulty[6] = "livelli da 7 a 8 blocchi";
									stageName[7] = "Maestro";
									stageDifficulty[7] = "livelli da 8 a 9 blocchi";
									stageName[8] = "Gran Maestro";
									stageDifficulty[8] = "livelli da 9 a 10 blocchi";
									stageName[9] = "Lettere & Co";
									stageDifficulty[9] = "livelli da 6 a 10 blocchi";
									stageName[10] = "Specialista";
									stageDifficulty[10] = "livelli da 7 a 10 blocchi";
									stageName[11] = "5 Mania";
									stageDifficulty[11] = "livelli di 5 blocchi";
									stageName[12] = "6 Mania";
									stageDifficulty[12] = "livelli di 6 blocchi";
									stageName[13] = "7 Mania";
									stageDifficulty[13] = "livelli di 7 blocchi";
									stageName[14] = "Scienziato";
									stageDifficulty[14] = "livelli da 6 a 7 blocchi";
									stageName[15] = "Alunno";
									stageDifficulty[15] = "livelli da 7 a 8 blocchi";
									stageName[16] = "Arcobaleno A";
									stageDifficulty[16] = "livelli da 5 a 8 blocchi";
									stageName[17] = "Arcobaleno B";
									stageDifficulty[17] = "livelli da 5 a 8 blocchi";
									stageName[18] = "Campione";
									stageDifficulty[18] = "livelli da 8 a 9 blocchi";
									stageName[19] = "Genio";
									stageDifficulty[19] = "livelli da 9 a 10 blocchi";
									stageName[20] = "Eroe";
									stageDifficulty[20] = "livelli da 10 a 11 blocchi";
									stageName[21] = "Arcobaleno C";
									stageDifficulty[21] = "livelli da 8 a 11 blocchi";
									stageName[22] = "Arcobaleno D";
									stageDifficulty[22] = "livelli da 8 a 11 blocchi";
									stageName[23] = "8 Mania";
									stageDifficulty[23] = "livelli di 8 blocchi";
									stageName[24] = "9 Mania";
									stageDifficulty[24] = "livelli di 9 blocchi";
									stageName[25] = "Hexa Artista";
									stageDifficulty[25] = "livelli da 6 a 11 blocchi";
									stageName[26] = "Hexa Creatore";
									stageDifficulty[26] = "livelli da 6 a 12 blocchi";
									stageName[27] = "Semidio";
									stageDifficulty[27] = "livelli da 7 a 12 blocchi";
						}
						////// CHINESE //////////////////
						else if (language == "ChineseSimplified")
						{
									// Reached both for "ChineseSimplified" and, through the alias
									// at the top of the method, for "Chinese". Both names are in
									// languageNotoList. The stageDifficulty texts put spaces
									// around the digits.
									tutorialTitle = "教程";
									tutorial = "教程";
									stageTitle[0] = "标准";
									stageTitle[1] = "高级";
									level = "关卡";
									options = "选项";
									sound = "声音";
									music = "音乐";
									privacy = "法律";
									move = "移动";
									hint = "提示";
									winTitle = "过关！";
									winSentence1 = "朝皇冠前";
									winSentence2 = "进了 %";
									continueTitle = "继续";
									crownSentence = "成功拿到皇冠！";
									rewardSentence = "观看 3 分钟视频获得 3 个提示！";
									skip = "跳过";
									watch = "观看";
									newStage = "全新！";
									rateTitle = "对我们评价";
									rateSentence = "你对六角拼图有多喜欢？";
									rateButton = "评价";
									rateThanks = "谢谢你对我们的游戏评价！";
									tutorialSentence[0] = "移动方块来填满图形。";
									tutorialSentence[1] = "可能有多余的方块用不上。";
									tutorialSentence[2] = "如果被难倒了，可查看提示。";
									stageName[0] = "新手";
									stageDifficulty[0] = "3 到 5 块";
									stageName[1] = "入门";
									stageDifficulty[1] = "5 到 6 块";
									stageName[2] = "初级";
									stageDifficulty[2] = "3 到 6 块";
									stageName[3] = "普通";
									stageDifficulty[3] = "3 到 6 块";
									stageName[4] = "进阶";
									stageDifficulty[4] = "5 到 6 块";
									stageName[5] = "高手";
									stageDifficulty[5] = "6 到 7 块";
									stageName[6] = "专家";
									stageDifficulty[6] = "7 到 8 块";
									stageName[7] = "大师";
									stageDifficulty[7] = "8 到 9 块";
									stageName[8] = "宗师";
									stageDifficulty[8] = "9 到 10 块";
									stageName[9] = "信";
									stageDifficulty[9] = "6 到 10 块";
									stageName[10] = "专业";
									stageDifficulty[10] = "7 到 10 块";
									stageName[11] = "5 级狂人";
									stageDifficulty[11] = "5 块";
									stageName[12] = "6 级狂人";
									stageDifficulty[12] = "6 块";
									stageName[13] = "7 级狂人";
									stageDifficulty[13] = "7 块";
									stageName[14] = "科学家";
									stageDifficulty[14] = "6 到 7 块";
									stageName[15] = "学者";
									stageDifficulty[15] = "7 到 8 块";
									stageName[16] = "彩虹 A";
									stageDifficulty[16] = "5 到 8 块";
									stageName[17] = "彩虹 B";
									stageDifficulty[17] = "5 到 8 块";
									stageName[18] = "冠军";
									stageDifficulty[18] = "8 到 9 块";
									stageName[19] = "天才";
									stageDifficulty[19] = "9 到 10 块";
									stageName[20] = "英雄";
									stageDifficulty[20] = "10 到 11 块";
									stageName[21] = "彩虹 C";
									stageDifficulty[21] = "8 到 11 块";
									stageName[22] = "彩虹 D";
									stageDifficulty[22] = "8 到 11 块";
									stageName[23] = "8 级狂人";
									stageDifficulty[23] = "8 块";
									stageName[24] = "9 级狂人";
									stageDifficulty[24] = "9 块";
									stageName[25] = "六角艺术家";
									stageDifficulty[25] = "6 到 11 块";
									stageName[26] = "六角创造者";
									stageDifficulty[26] = "6 到 12 块";
									stageName[27] = "半神";
									stageDifficulty[27] = "7 到 12 块";
						}
						////// CHINESE //////////////////
						else if (language == "ChineseTraditional")
						{
									// Reached only by the exact name "ChineseTraditional"; the
									// "Chinese" alias never leads here. In languageNotoList.
									tutorialTitle = "教學";
									tutorial = "教學";
									stageTitle[0] = "一般";
									stageTitle[1] = "高級";
									level = "關卡";
									options = "選項";
									sound = "音效";
									music = "音樂";
									privacy = "法律";
									move = "移動數";
									hint = "提示";
									winTitle = "完成關卡！";
									winSentence1 = "得到皇冠進";
									winSentence2 = "度完成 %";
									continueTitle = "繼續";
									crownSentence = "成功得到皇冠！";
									rewardSentence = "觀看影片可於 3 分鐘內使用 3 個提示！";
									skip = "跳過";
									watch = "觀看";
									newStage = "新的！";
									rateTitle = "為我們評分";
									rateSentence = "你有多喜愛六角拼圖？";
									rateButton = "評分";
									rateThanks = "非常感謝你為我們的游戏評分！";
									tutorialSentence[0] = "移動拼圖來填滿面板。";
									tutorialSentence[1] = "可能會有你必須捨棄的多餘拼圖。";
									tutorialSentence[2] = "如果碰到困難，尋求提示的協助。";
									stageName[0] = "菜鳥";
									stageDifficulty[0] = "3 至 5 塊";
									stageName[1] = "新手";
									stageDifficulty[1] = "5 至 6 塊";
									stageName[2] = "初級";
									stageDifficulty[2] = "3 至 6 塊";
									stageName[3] = "熟手";
									stageDifficulty[3] = "3 至 6 塊";
									stageName[4] = "進階";
									stageDifficulty[4] = "5 至 6 塊";
									stageName[5] = "高級";
									stageDifficulty[5] = "6 至 7 塊";
									stageName[6] = "專家";
									stageDifficulty[6] = "7 至 8 塊";
									stageName[7] = "大師";
									stageDifficulty[7] = "8 至 9 塊";
									stageName[8] = "至尊大師";
									stageDifficulty[8] = "9 至 10 塊";
									stageName[9] = "快報";
									stageDifficulty[9] = "6 至 10 塊";
									stageName[10] = "專家";
									stageDifficulty[10] = "7 至 10 塊";
									stageName[11] = "5 級狂熱";
									stageDifficulty[11] = "5 塊";
									stageName[12] = "6 級狂熱";
									stageDifficulty[12] = "6 塊";
									stageName[13] = "7 級狂熱";
									stageDifficulty[13] = "7 塊";
									stageName[14] = "科學家";
									stageDifficulty[14] = "6 至 7 塊";
									stageName[15] = "學者";
									stageDifficulty[15] = "7 至 8 塊";
									stageName[16] = "彩虹 A";
									stageDifficulty[16] = "5 至 8 塊";
									stageName[17] = "彩虹 B";
									stageDifficulty[17] = "5 至 8 塊";
									stageName[18] = "冠軍";
									stageDifficulty[18] = "8 至 9 塊";
									stageName[19] = "天才";
									stageDifficulty[19] = "9 至 10 塊";
									stageName[20] = "英雄";
									stageDifficulty[20] = "10 至 11 塊";
									stageName[21] = "彩虹 C";
									stageDifficulty[21] = "8 至 11 塊";
									stageName[22] = "彩虹 D";
									stageDifficulty[22] = "8 至 11 塊";
									stageName[23] = "8 級狂熱";
									stageDifficulty[23] = "8 塊";
									stageName[24] = "9 級狂熱";
									stageDifficulty[24] = "9 塊";
									stageName[25] = "六角藝術家";
									stageDifficulty[25] = "6 至 11 塊";
									stageName[26] = "六角創造者";
									stageDifficulty[26] = "6 至 12 塊";
									stageName[27] = "半神";
									stageDifficulty[27] = "7 至 12 塊";
						}
						////// TURKISH //////////////////
						else if (language == "Turkish")
						{
									// Turkish, in languageNotoList even though it uses Latin
									// script. Upper-case texts such as tutorialTitle are stored
									// already capitalised with the dotted 'İ', so no
									// culture-dependent case conversion is involved.
									tutorialTitle = "ÖĞRETİCİ";
									tutorial = "Öğretici";
									stageTitle[0] = "Standart";
									stageTitle[1] = "Premium";
									level = "Seviye";
									options = "AYARLAR";
									sound = "Ses";
									music = "Müzik";
									privacy = "Yasal";
									move = "Hareket";
									hint = "İpuçları";
									winTitle = "Seviye tamamlandı!";
									// Here '%' ends winSentence1 instead of starting it, so the
									// number placed next to it falls between the two halves.
									winSentence1 = "Taç almak için %";
									winSentence2 = "ilerlendi";
									continueTitle = "Devam et";
									crownSentence = "Taç Başarılı!";
									rewardSentence = "Bir video izle ve 3 dakikalığına 3 ipucu al!";
									skip = "GEÇ";
									watch = "İZLE";
									newStage = "Yeni!";
									rateTitle = "BİZİ PUANLA";
									rateSentence = "Heksa Bulmacayı ne kadar sevdin ?";
									rateButton = "PUANLA";
									rateThanks = "Uygulamamızı puanladığınız için çok teşekkürler!";
									tutorialSentence[0] = "Panoyu doldurmak için blokları hareket ettir.";
									tutorialSentence[1] = "Kullanmamanız gereken fazla bloklar olabilir.";
									tutorialSentence[2] = "Takıldıysan, yardımcı olması için bir ipucu kullan.";
									stageName[0] = "Acemi";
									stageDifficulty[0] = "3-5 blokları";
									stageName[1] = "Yeni başlayan";
									stageDifficulty[1] = "5-6 blokları";
									stageName[2] = "Kıdemsiz";
									stageDifficulty[2] = "3-6 blokları";
									stageName[3] = "Normal";
									stageDifficulty[3] = "3-6 blokları";
									stageName[4] = "İleri düzey";
									stageDifficulty[4] = "5-6 blokları";
									stageName[5] = "Kıdemli";
									stageDifficulty[5] = "6-7 blokları";
									stageName[6] = "Usta";
									stageDifficulty[6] = "7-8 blokları";
									stageName[7] = "Üstat";
									stageDifficulty[7] = "8-9 blokları";
									stageName[8] = "Büyük Üstat";
									stageDifficulty[8] = "9-10 blokları";
									stageName[9] = "Harfler";
									stageDifficulty[9] = "6-10 blokları";
									stageName[10] = "Uzman";
									stageDifficulty[10] = "7-10 blokları";
									stageName[11] = "5 Çılgınlık";
									stageDifficulty[11] = "5 blokları";
									stageName[12] = "6 Çılgınlık";
									stageDifficulty[12] = "6 blokları";
									stageName[13] = "7 Çılgınlık";
									stageDifficulty[13] = "7 blokları";
									stageName[14] = "Bilim İnsanı";
									stageDifficulty[14] = "6-7 blokları";
									stageName[15] = "Bilge";
									stageDifficulty[15] = "7-8 blokları";
									stageName[16] = "Gökkuşağı A";
									stageDifficulty[16] = "5-8 blokları";
									stageName[17] = "Gökkuşağı B";
									stageDifficulty[17] = "5-8 blokları";
									stageName[18] = "Şampiyon";
									stageDifficulty[18] = "8-9 blokları";
									stageName[19] = "Deha";
									stageDifficulty[19] = "9-10 blokları";
									stageName[20] = "Kahraman";
									stageDifficulty[20] = "10-11 blokları";
									stageName[21] = "Gökkuşağı C";
									stageDifficulty[21] = "8-11 blokları";
									stageName[22] = "Gökkuşağı D";
									stageDifficulty[22] = "8-11 blokları";
									stageName[23] = "8 Çılgınlık";
									stageDifficulty[23] = "8 blokları";
									stageName[24] = "9 Çılgınlık";
									stageDifficulty[24] = "9 blokları";
									stageName[25] = "Heksa Sanatçısı";
									stageDifficulty[25] = "6-11 blokları";
									stageName[26] = "Heksa Yaratıcısı";
									stageDifficulty[26] = "6-12 blokları";
									stageName[27] = "Yarı tanrı";
									stageDifficulty[27] = "7-12 blokları";
						}
						////// POLISH ///////////////////
						else if (language == "Polish")
						{
									// Polish, in languageDefaultList. Its single-count stages put
									// the number after the word, as in "Mania 5" at index 11.
									tutorialTitle = "TUTORIAL";
									tutorial = "Tutorial";
									stageTitle[0] = "Standard";
									stageTitle[1] = "Premium";
									level = "Poziom";
									options = "OPCJE";
									sound = "Dźwięk";
									music = "Muzyka";
									privacy = "Prawny";
									move = "Ruchy";
									hint = "Podpowiedzi";
									winTitle = "Poziom ukończony !";
									winSentence1 = "% do zdobycia";
									winSentence2 = "korony";
									continueTitle = "Kontynuuj";
									crownSentence = "Korona zdobyta !";
									rewardSentence = "Obejrzyj wideo i zyskaj 3 podpowiedzi za 3 minuty !";
									skip = "POMIŃ";
									watch = "OBEJRZYJ";
									newStage = "Nowe !";
									rateTitle = "OCEŃ NAS";
									rateSentence = "Jak bardzo lubisz Hexa Puzzle ?";
									rateButton = "OCEŃ";
									rateThanks = "Dziękujemy za ocenę naszej aplikacji !";
									tutorialSentence[0] = "Przestaw bloki, aby wypełnić planszę.";
									tutorialSentence[1] = "Nie używaj dodatkowych bloków.";
									tutorialSentence[2] = "Jeśli utkniesz, skorzystaj z podpowiedzi.";
									stageName[0] = "Nowicjusz";
									stageDifficulty[0] = "3 do 5 bloków";
									stageName[1] = "Adept";
									stageDifficulty[1] = "5 do 6 bloków";
									stageName[2] = "Junior";
									stageDifficulty[2] = "3 do 6 bloków";
									stageName[3] = "Normalny";
									stageDifficulty[3] = "3 do 6 bloków";
									stageName[4] = "Zaawansowany";
									stageDifficulty[4] = "5 do 6 bloków";
									stageName[5] = "Senior";
									stageDifficulty[5] = "6 do 7 bloków";
									stageName[6] = "Ekspert";
									stageDifficulty[6] = "7 do 8 bloków";
									stageName[7] = "Mistrz";
									stageDifficulty[7] = "8 do 9 bloków";
									stageName[8] = "Arcymistrz";
									stageDifficulty[8] = "9 do 10 bloków";
									stageName[9] = "Biegły";
									stageDifficulty[9] = "6 do 10 bloków";
									stageName[10] = "Specjalista";
									stageDifficulty[10] = "7 do 10 bloków";
									// Number-after form for indices 11 to 13, 23 and 24. Code that
									// reads the block count from the first character of a stage
									// name gets a letter here.
									stageName[11] = "Mania 5";
									stageDifficulty[11] = "5 bloków";
									stageName[12] = "Mania 6";
									stageDifficulty[12] = "6 bloków";
									stageName[13] = "Mania 7";
									stageDifficulty[13] = "7 bloków";
									stageName[14] = "Naukowiec";
									stageDifficulty[14] = "6 do 7 bloków";
									stageName[15] = "Uczony";
									stageDifficulty[15] = "7 do 8 bloków";
									stageName[16] = "Tęcza A";
									stageDifficulty[16] = "5 do 8 bloków";
									stageName[17] = "Tęcza B";
									stageDifficulty[17] = "5 do 8 bloków";
									stageName[18] = "Czempion";
									stageDifficulty[18] = "8 do 9 bloków";
									stageName[19] = "Geniusz";
									stageDifficulty[19] = "9 do 10 bloków";
									stageName[20] = "Heros";
									stageDifficulty[20] = "10 do 11 bloków";
									stageName[21] = "Tęcza C";
									stageDifficulty[21] = "8 do 11 bloków";
									stageName[22] = "Tęcza D";
									stageDifficulty[22] = "8 do 11 bloków";
									stageName[23] = "Mania 8";
									stageDifficulty[23] = "8 bloków";
									stageName[24] = "Mania 9";
									stageDifficulty[24] = "9 bloków";
									stageName[25] = "Heksaartysta";
									stageDifficulty[25] = "6 do 11 bloków";
									stageName[26] = "Heksakreator";
									stageDifficulty[26] = "6 do 12 bloków";
									stageName[27] = "Półbóg";
									stageDifficulty[27] = "7 do 12 bloków";
						}
						
						////// THAI ///////////////
						else if (language == "Thai")
						{
									// Thai, in languageNotoList. Several texts, such as
									// rateSentence, are one run with no spaces between words, and
									// newStage has no closing punctuation.
									tutorialTitle = "วิธีเล่น";
									tutorial = "วิธีเล่น";
									stageTitle[0] = "มาตรฐาน";
									stageTitle[1] = "พรีเมียม";
									level = "ระดับ";
									options = "ตัวเลือก";
									sound = "เสียง";
									music = "เพลง";
									privacy = "ถูกกฎหมาย";
									move = "รอบ";
									hint = "คำใบ้";
									winTitle = "จบระดับ!";
									winSentence1 = "% จะได้มง";
									winSentence2 = "กุฏ";
									continueTitle = "เล่นต่อ";
									crownSentence = "ได้มงกุฏแล้ว!";
									rewardSentence = "ดูวิดีโอแล้วรับ 3 คำใบ้ เป็นเวลา 3 นาที!";
									skip = "ข้าม";
									watch = "ดู";
									newStage = "ใหม่";
									rateTitle = "ให้คะแนนเรา";
									rateSentence = "คุณชอบปริศนาหกเหลี่ยมมากแค่ไหน";
									rateButton = "ให้คะแนน";
									rateThanks = "ขอบคุณมากที่ให้คะแนนแอปเรา!";
									tutorialSentence[0] = "เลื่อนบล็อกให้เต็มกระดาน";
									tutorialSentence[1] = "คุณอาจมีบล็อกที่ไม่ใช้เหลือ";
									tutorialSentence[2] = "หากคุณไปต่อไม่ได้ ให้ใช้คำใบ้ช่วย";
									stageName[0] = "เด็กฝึกหัด";
									stageDifficulty[0] = "บล็อก 3 ถึง 5 ตัว";
									stageName[1] = "มือใหม่";
									stageDifficulty[1] = "บล็อก 5 ถึง 6 ตัว";
									stageName[2] = "รุ่นน้อง";
									stageDifficulty[2] = "บล็อก 3 ถึง 6 ตัว";
									stageName[3] = "ธรรมดา";
									stageDifficulty[3] = "บล็อก 3 ถึง 6 ตัว";
									stageName[4] = "ขั้นสูง";
									stageDifficulty[4] = "บล็อก 5 ถึง 6 ตัว";
									stageName[5] = "อาวุโส";
									stageDifficulty[5] = "บล็อก 6 ถึง 7 ตัว";
									stageName[6] = "เชี่ยวชาญ";
									stageDifficulty[6] = "บล็อก 7 ถึง 8 ตัว";
									stageName[7] = "อาจารย์";
									stageDifficulty[7] = "บล็อก 8 ถึง 9 ตัว";
									stageName[8] = "เซียน";
									stageDifficulty[8] = "บล็อก 9 ถึง 10 ตัว";
									stageName[9] = "ตัวอักษร";
									stageDifficulty[9] = "บล็อก 6 ถึง 10 ตัว";
									stageName[10] = "ชำนาญพิเศษ";
									stageDifficulty[10] = "บล็อก 7 ถึง 10 ตัว";
									stageName[11] = "5 สุดขั้ว";
									stageDifficulty[11] = "บล็อก 5 ตัว";
									stageName[12] = "6 สุดขั้ว";
									stageDifficulty[12] = "บล็อก 6 ตัว";
									stageName[13] = "7 สุดขั้ว";
									stageDifficulty[13] = "บล็อก 7 ตัว";
									stageName[14] = "นักวิทยาศาสตร์";
									stageDifficulty[14] = "บล็อก 6 ถึง 7 ตัว";
									stageName[15] = "ปราชญ์";
									stageDifficulty[15] = "บล็อก 7 ถึง 8 ตัว";
									stageName[16] = "สายรุ้ง A";
									stageDifficulty[16] = "บล็อก 5 ถึง 8 ตัว";
									stageName[17] = "สายรุ้ง B";
									stageDifficulty[17] = "บล็อก 5 ถึง 8 ตัว";
									stageName[18] = "แชมป์";
									stageDifficulty[18] = "บล็อก 8 ถึง 9 ตัว";
									stageName[19] = "อัจฉริยะ";
									stageDifficulty[19] = "บล็อก 9 ถึง 10 ตัว";
									stageName[20] = "ฮีโร่";
									stageDifficulty[20] = "บล็อก 10 ถึง 11 ตัว";
									stageName[21] = "สายรุ้ง C";
									stageDifficulty[21] = "บล็อก 8 ถึง 11 ตัว";
									stageName[22] = "สายรุ้ง D";
									stageDifficulty[22] = "บล็อก 8 ถึง 11 ตัว";
									stageName[23] = "8 สุดขั้ว";
									stageDifficulty[23] = "บล็อก 8 ตัว";
									stageName[24] = "9 สุดขั้ว";
									stageDifficulty[24] = "บล็อก 9 ตัว";
									stageName[25] = "ศิลปินหกเหลี่ยม";
									stageDifficulty[25] = "บล็อก 6 ถึง 11 ตัว";
									stageName[26] = "ผู้สร้างหกเหลี่ยม";
									stageDifficulty[26] = "บล็อก 6 ถึง 12 ตัว";
									stageName[27] = "ครึ่งเทพ";
									stageDifficulty[27] = "บล็อก 7 ถึง 12 ตัว";
						}
						////// INDONESIAN ///////////////
						else if (language == "Indonesian")
						{
									// Indonesian, in languageDefaultList. rateTitle and rateButton
									// hold the same text here.
									tutorialTitle = "TUTORIAL";
									tutorial = "Tutorial";
									stageTitle[0] = "Standar";
									stageTitle[1] = "Premium";
									level = "Level";
									options = "PILIHAN";
									sound = "Suara";
									music = "Musik";
									privacy = "Hukum";
									move = "Gerakan";
									hint = "Petunjuk";
									winTitle = "Level selesai!";
									winSentence1 = "% untuk mendapat";
									winSentence2 = "mahkota";
									continueTitle = "Lanjut";
									crownSentence = "Mahkota Sukses!";
									rewardSentence = "Tonton video dan dapatkan 3 petunjuk untuk 3 menit!";
									skip = "LEWATI";
									watch = "TONTON";
									newStage = "Baru!";
									rateTitle = "BERI NILAI";
									rateSentence = "Seberapa besar Anda menyukai Puzzle Heksa?";
									rateButton = "BERI NILAI";
									rateThanks = "Terima kasih telah menilai apl kami!";
									tutorialSentence[0] = "Pindahkan blok untuk memenuhi papan.";
									tutorialSentence[1] = "Anda mungkin memiliki blok lebih yang tidak harus digunakan.";
									tutorialSentence[2] = "Jika Anda bingung, gunakan petunjuk untuk bantuan.";
									stageName[0] = "Awam";
									stageDifficulty[0] = "3 sampai 5 blok";
									stageName[1] = "Pemula";
									stageDifficulty[1] = "5 sampai 6 blok";
									stageName[2] = "Junior";
									stageDifficulty[2] = "3 sampai 6 blok";
									stageName[3] = "Reguler";
									stageDifficulty[3] = "3 sampai 6 blok";
									stageName[4] = "Lanjutan";
									stageDifficulty[4] = "5 sampai 6 blok";
									stageName[5] = "Senior";
									stageDifficulty[5] = "6 sampai 7 blok";
									stageName[6] = "Ahli";
									stageDifficulty[6] = "7 sampai 8 blok";
									stageName[7] = "Guru";
									stageDifficulty[7] = "8 sampai 9 blok";
									stageName[8] = "Guru Besar";
									stageDifficulty[8] = "9 sampai 10 blok";
									stageName[9] = "Huruf & Lainnya";
									stageDifficulty[9] = "6 sampai 10 blok";
									stageName[10] = "Spesialis";
									stageDifficulty[10] = "7 sampai 10 blok";
									stageName[11] = "5 Mania";
									stageDifficulty[11] = "5 blok";
									stageName[12] = "6 Mania";
									stageDifficulty[12] = "6 blok";
									stageName[13] = "7 Mania";
									stageDifficulty[13] = "7 blok";
									stageName[14] = "Ilmuwan";
									stageDifficulty[14] = "6 sampai 7 blok";
									stageName[15] = "Sarjana";
									stageDifficulty[15] = "7 sampai 8 blok";
									stageName[16] = "Pelangi A";
									stageDifficulty[16] = "5 sampai 8 blok";
									stageName[17] = "Pelangi B";
									stageDifficulty[17] = "5 sampai 8 blok";
									stageName[18] = "Jawara";
									stageDifficulty[18] = "8 sampai 9 blok";
									stageName[19] = "Jenius";
									stageDifficulty[19] = "9 sampai 10 blok";
									stageName[20] = "Pahlawan";
									stageDifficulty[20] = "10 sampai 11 blok";
									stageName[21] = "Pelangi C";
									stageDifficulty[21] = "8 sampai 11 blok";
									stageName[22] = "Pelangi D";
									stageDifficulty[22] = "8 sampai 11 blok";
									stageName[23] = "8 Mania";
									stageDifficulty[23] = "8 blok";
									stageName[24] = "9 Mania";
									stageDifficulty[24] = "9 blok";
									stageName[25] = "Seniman Heksa";
									stageDifficulty[25] = "6 sampai 11 blok";
									stageName[26] = "Pencipta Heksa";
									stageDifficulty[26] = "6 sampai 12 blok";
									stageName[27] = "Setengah Dewa";
									stageDifficulty[27] = "7 sampai 12 blok";
						}
						////// MALAY ///////////////
						else if (language == "Malay")
						{
									// Malay, in languageDefaultList. Stage 27 keeps the English
									// name, and several texts leave a space before '!' or '?'.
									tutorialTitle = "TUTORIAL";
									tutorial = "Tutorial";
									stageTitle[0] = "Standard";
									stageTitle[1] = "Premium";
									level = "Aras";
									options = "PILIHAN";
									sound = "Bunyi";
									music = "Muzik";
									privacy = "Sah";
									move = "Gerakan";
									hint = "Pembayang";
									winTitle = "Aras Diselesaikan !";
									winSentence1 = "% diselesaikan untuk";
									winSentence2 = "mendapat mahkota";
									continueTitle = "Teruskan";
									crownSentence = "Mahkota Diperoleh !";
									rewardSentence = "Tonton video dan dapatkan 3 petunjuk selama 3 minit !";
									skip = "LANGKAU";
									watch = "LIHAT";
									newStage = "Baru!";
									rateTitle = "NILAI KAMI";
									rateSentence = "Sebanyak mana anda suka Hexa Puzzle ?";
									rateButton = "NILAIKAN";
									rateThanks = "Terima kasih kerana menilai aplikasi kami !";
									tutorialSentence[0] = "Gerakkan blok untuk mengisi ruang papan.";
									tutorialSentence[1] = "Anda mungkin mempunyai lebihan blok yang tidak boleh anda gunakan.";
									tutorialSentence[2] = "Jika anda buntu, gunakan pembayang untuk membantu anda.";
									stageName[0] = "Novis";
									stageDifficulty[0] = "3 hingga 5 blok";
									stageName[1] = "Pemula";
									stageDifficulty[1] = "5 hingga 6 blok";
									stageName[2] = "Junior";
									stageDifficulty[2] = "3 hingga 6 blok";
									stageName[3] = "Biasa";
									stageDifficulty[3] = "3 hingga 6 blok";
									stageName[4] = "Lanjutan";
									stageDifficulty[4] = "5 hingga 6 blok";
									stageName[5] = "Senior";
									stageDifficulty[5] = "6 hingga 7 blok";
									stageName[6] = "Mahir";
									stageDifficulty[6] = "7 hingga 8 blok";
									stageName[7] = "Pakar";
									stageDifficulty[7] = "8 hingga 9 blok";
									stageName[8] = "Pakar Terhebat";
									stageDifficulty[8] = "9 hingga 10 blok";
									stageName[9] = "Surat & Co";
									stageDifficulty[9] = "6 hingga 10 blok";
									stageName[10] = "Pengkhusus";
									stageDifficulty[10] = "7 hingga 10 blok";
									stageName[11] = "5 Mania";
									stageDifficulty[11] = "5 blok";
									stageName[12] = "6 Mania";
									stageDifficulty[12] = "6 blok";
									stageName[13] = "7 Mania";
									stageDifficulty[13] = "7 blok";
									stageName[14] = "Saintis";
									stageDifficulty[14] = "6 hingga 7 blok";
									stageName[15] = "Sarjana";
									stageDifficulty[15] = "7 hingga 8 blok";
									stageName[16] = "Pelangi A";
									stageDifficulty[16] = "5 hingga 8 blok";
									stageName[17] = "Pelangi B";
									stageDifficulty[17] = "5 hingga 8 blok";
									stageName[18] = "Juara";
									stageDifficulty[18] = "8 hingga 9 blok";
									stageName[19] = "Bijak";
									stageDifficulty[19] = "9 hingga 10 blok";
									stageName[20] = "Hero";
									stageDifficulty[20] = "10 hingga 11 blok";
									stageName[21] = "Pelangi C";
									stageDifficulty[21] = "8 hingga 11 blok";
									stageName[22] = "Pelangi D";
									stageDifficulty[22] = "8 hingga 11 blok";
									stageName[23] = "8 Mania";
									stageDifficulty[23] = "8 blok";
									stageName[24] = "9 Mania";
									stageDifficulty[24] = "9 blok";
									stageName[25] = "Artis Hexa";
									stageDifficulty[25] = "6 hingga 11 blok";
									stageName[26] = "Pencipta Hexa";
									stageDifficulty[26] = "6 hingga 12 blok";
									stageName[27] = "Demigod";
									stageDifficulty[27] = "7 hingga 12 blok";
						}
						////// HUNGARIAN ///////////////
						else if (language == "Hungarian")
						{
									// Hungarian, in languageDefaultList. The stageDifficulty
									// ranges use a hyphen between the numbers, as in "3-5".
									tutorialTitle = "OKTATÓANYAG";
									tutorial = "Oktatóanyag";
									stageTitle[0] = "Standard";
									stageTitle[1] = "Prémium";
									level = "Szint";
									options = "OPCIÓK";
									sound = "Hang";
									music = "Zene";
									privacy = "Jogi";
									move = "Lépések";
									hint = "Tippek";
									winTitle = "Színt teljesítve !";
									winSentence1 = "% folytatta, hogy";
									winSentence2 = "koronát szerezzen";
									continueTitle = "Folytatás";
									crownSentence = "Korona Siker !";
									rewardSentence = "Nézz meg egy videót, és kapj 3 tippet 3 percig !";
									skip = "UGRÁS";
									watch = "TEKINTSD MEG";
									newStage = "Új!";
									rateTitle = "ÉRTÉKELJ";
									rateSentence = "Mennyire tetszik a Hexa kirakójáték ?";
									rateButton = "ÉRTÉKELÉS";
									rateThanks = "Köszönjük, hogy értékelted az alkalmazásunkat !";
									tutorialSentence[0] = "Mozgasd az alakzatokat a tábla kitöltéséhez.";
									tutorialSentence[1] = "Lehetnek olyan extra alakzataid, amelyeket nem használhatsz.";
									tutorialSentence[2] = "Ha elakadtál, használj egy tippet a segítségért.";
									stageName[0] = "Újonc";
									stageDifficulty[0] = "3-5 alakzattal";
									stageName[1] = "Kezdő";
									stageDifficulty[1] = "5-6 alakzattal";
									stageName[2] = "Ifjú";
									stageDifficulty[2] = "3-6 alakzattal";
									stageName[3] = "Normál";
									stageDifficulty[3] = "3-6 alakzattal";
									stageName[4] = "Haladó";
									stageDifficulty[4] = "5-6 alakzattal";
									stageName[5] = "Szenior";
									stageDifficulty[5] = "6-7 alakzattal";
									stageName[6] = "Szakértő";
									stageDifficulty[6] = "7-8 alakzattal";
									stageName[7] = "Mester";
									stageDifficulty[7] = "8-9 alakzattal";
									stageName[8] = "Nagymester";
									stageDifficulty[8] = "9-10 alakzattal";
									stageName[9] = "Betűk";
									stageDifficulty[9] = "6-10 alakzattal";
									stageName[10] = "Specialista";
									stageDifficulty[10] = "7-10 alakzattal";
									stageName[11] = "5 Mánia";
									stageDifficulty[11] = "5 alakzattal";
									stageName[12] = "6 Mánia";
									stageDifficulty[12] = "6 alakzattal";
									stageName[13] = "7 Mánia";
									stageDifficulty[13] = "7 alakzattal";
									stageName[14] = "Tudós";
									stageDifficulty[14] = "6-7 alakzattal";
									stageName[15] = "Tanuló";
									stageDifficulty[15] = "7-8 alakzattal";
									// The rainbow stages 16, 17, 21 and 22 put the letter first
									// here, so the letter is the first character rather than the
									// last.
									stageName[16] = "A Szivárvány";
									stageDifficulty[16] = "5-8 alakzattal";
									stageName[17] = "B Szivárvány";
									stageDifficulty[17] = "5-8 alakzattal";
									stageName[18] = "Bajnok";
									stageDifficulty[18] = "8-9 alakzattal";
									stageName[19] = "Zseni";
									stageDifficulty[19] = "9-10 alakzattal";
									stageName[20] = "Hős";
									stageDifficulty[20] = "10-11 alakzattal";
									stageName[21] = "C Szivárvány";
									stageDifficulty[21] = "8-11 alakzattal";
									stageName[22] = "D Szivárvány";
									stageDifficulty[22] = "8-11 alakzattal";
									stageName[23] = "8 Mánia";
									stageDifficulty[23] = "8 alakzattal";
									stageName[24] = "9 Mánia";
									stageDifficulty[24] = "9 alakzattal";
									stageName[25] = "Hexa Művész";
									stageDifficulty[25] = "6-11 alakzattal";
									stageName[26] = "Hexa Teremtő";
									stageDifficulty[26] = "6-12 alakzattal";
									stageName[27] = "Félisten";
									stageDifficulty[27] = "7-12 alakzattal";
						}
						////// BULGARIAN ///////////////
						else if (language == "Bulgarian")
						{
									// Bulgarian, the other name in languageMoltoList alongside
									// Russian.
									tutorialTitle = "РЪКОВОДСТВО";
									tutorial = "Ръководство";
									stageTitle[0] = "Стандартен";
									stageTitle[1] = "Премиум";
									level = "Ниво";
									options = "ОПЦИИ";
									sound = "Звук";
									music = "Музика";
									privacy = "Правен";
									move = "Филми";
									hint = "Подсказки";
									winTitle = "Нивото е завършено!";
									winSentence1 = "% продължиха за";
									winSentence2 = "короната";
									continueTitle = "Продължи";
									crownSentence = "Короната успешна!";
									rewardSentence = "Вижте видеото и получавате 3 подсказки за 3 минути!";
									skip = "ПРЕСКОЧИ";
									watch = "ГЛЕДАНЕ";
									newStage = "Ново!";
									rateTitle = "ОЦЕНЕТЕ НИ";
									rateSentence = "Доколко ви харесва Hexa Puzzle ?";
									rateButton = "ОЦЕНЕТЕ";
									rateThanks = "Благодарим за оценяването на приложението ни!";
									tutorialSentence[0] = "Местете блокчета, за да запълните дъската.";
									tutorialSentence[1] = "Може да имате допълнителни блокчета, които не трябва да използвате.";
									tutorialSentence[2] = "Ако се затрудните, използвайте подсказка.";
									stageName[0] = "Новак";
									stageDifficulty[0] = "3 до 5 блокчета";
									stageName[1] = "Начинаещ";
									stageDifficulty[1] = "5 до 6 блокчета";
									stageName[2] = "Младши";
									stageDifficulty[2] = "3 до 6 блокчета";
									stageName[3] = "Редовен";
									stageDifficulty[3] = "3 до 6 блокчета";
									stageName[4] = "Напреднал";
									stageDifficulty[4] = "5 до 6 блокчета";
									stageName[5] = "Старши";
									stageDifficulty[5] = "6 до 7 блокчета";
									stageName[6] = "Експерт";
									stageDifficulty[6] = "7 до 8 блокчета";
									stageName[7] = "Майстор";
									stageDifficulty[7] = "8 до 9 блокчета";
									stageName[8] = "Велик Майстор";
									stageDifficulty[8] = "9 до 10 блокчета";
									stageName[9] = "Писма";
									stageDifficulty[9] = "6 до 10 блокчета";
									stageName[10] = "Специалист";
									stageDifficulty[10] = "7 до 10 блокчета";
									stageName[11] = "5 мания";
									stageDifficulty[11] = "5 блокчета";
									stageName[12] = "6 мания";
									stageDifficulty[12] = "6 блокчета";
									stageName[13] = "7 мания";
									stageDifficulty[13] = "7 блокчета";
									stageName[14] = "Учен";
									stageDifficulty[14] = "6 до 7 блокчета";
									stageName[15] = "Образован";
									stageDifficulty[15] = "7 до 8 блокчета";
									stageName[16] = "Дъга А";
									stageDifficulty[16] = "5 до 8 блокчета";
									stageName[17] = "Дъга B";
									stageDifficulty[17] = "5 до 8 блокчета";
									stageName[18] = "Шампион";
									stageDifficulty[18] = "8 до 9 блокчета";
									stageName[19] = "Гений";
									stageDifficulty[19] = "9 до 10 блокчета";
									stageName[20] = "Герой";
									stageDifficulty[20] = "10 до 11 блокчета";
									stageName[21] = "Дъга C";
									stageDifficulty[21] = "8 до 11 блокчета";
									stageName[22] = "Дъга D";
									stageDifficulty[22] = "8 до 11 блокчета";
									stageName[23] = "8 мания";
									stageDifficulty[23] = "8 блокчета";
									stageName[24] = "9 мания";
									stageDifficulty[24] = "9 блокчета";
									stageName[25] = "Hexa Художник";
									stageDifficulty[25] = "6 до 11 блокчета";
									stageName[26] = "Hexa Създател";
									stageDifficulty[26] = "6 до 12 блокчета";
									stageName[27] = "Полубог";
									stageDifficulty[27] = "7 до 12 блокчета";
						}	
						////// ROMANIAN ///////////////
						else if (language == "Romanian")
						{
									// Romanian, in languageNotoList even though it uses Latin
									// script, with the comma-below letters 'ș' and 'ț'.
									tutorialTitle = "PREGĂTIRE";
									tutorial = "Pregătire";
									stageTitle[0] = "Standard";
									stageTitle[1] = "Premium";
									level = "Nivel";
									options = "OPȚIUNI";
									sound = "Sonor";
									music = "Muzică";
									privacy = "Legal";
									move = "Mișcări";
									hint = "Sfaturi";
									winTitle = "Nivel terminat!";
									winSentence1 = "% până la câștigarea";
									winSentence2 = "coroanei";
									continueTitle = "Continuare";
									crownSentence = "Ați câștigat coroana!";
									rewardSentence = "Vizualizați un videoclip și veți primi 3 sfaturi pentru 3 minute!";
									skip = "IGNORARE";
									watch = "VIZUALIZARE";
									newStage = "Nou!";
									rateTitle = "EVALUAȚI-NE";
									rateSentence = "Cât de mult vă place Heza Puzzle?";
									rateButton = "EVALUAȚI";
									rateThanks = "Vă mulțumim foarte mult că ne-ați evaluat!";
									tutorialSentence[0] = "Deplasează piesele pentru a umple toate căsuțele.";
									tutorialSentence[1] = "Este posibil să ai pe tablă piese suplimentare pe care nu ai voie să le folosești.";
									tutorialSentence[2] = "Dacă nu știi ce să mai faci, cere un sfat.";
									stageName[0] = "Novice";
									stageDifficulty[0] = "3 până la 5 piese";
									stageName[1] = "Începător";
									stageDifficulty[1] = "5 până la 6 piese";
									stageName[2] = "Junior";
									stageDifficulty[2] = "3 până la 6 piese";
									stageName[3] = "Normal";
									stageDifficulty[3] = "3 până la 6 piese";
									stageName[4] = "Avansat";
									stageDifficulty[4] = "5 până la 6 piese";
									stageName[5] = "Senior";
									stageDifficulty[5] = "6 până la 7 piese";
									stageName[6] = "Expert";
									stageDifficulty[6] = "7 până la 8 piese";
									stageName[7] = "Maestru";
									stageDifficulty[7] = "8 până la 9 piese";
									stageName[8] = "Mare maestru";
									stageDifficulty[8] = "9 până la 10 piese";
									stageName[9] = "Litere";
									stageDifficulty[9] = "6 până la 10 piese";
									stageName[10] = "Specialist";
									stageDifficulty[10] = "7 până la 10 piese";
									// Romanian, like Polish, writes the single-count stages with
									// the number after the word.
									stageName[11] = "Mania 5";
									stageDifficulty[11] = "5 piese";
									stageName[12] = "Mania 6";
									stageDifficulty[12] = "6 piese";
									stageName[13] = "Mania 7";
									stageDifficulty[13] = "7 piese";
									stageName[14] = "Om de știință";
									stageDifficulty[14] = "6 până la 7 piese";
									stageName[15] = "Învățat";
									stageDifficulty[15] = "7 până la 8 piese";
									stageName[16] = "Curcubeu A";
									stageDifficulty[16] = "5 până la 8 piese";
									stageName[17] = "Curcubeu B";
									stageDifficulty[17] = "5 până la 8 piese";
									stageName[18] = "Campion";
									stageDifficulty[18] = "8 până la 9 piese";
									stageName[19] = "Geniu";
									stageDifficulty[19] = "9 până la 10 piese";
									stageName[20] = "Erou";
									stageDifficulty[20] = "10 până la 11 piese";
									stageName[21] = "Curcubeu C";
									stageDifficulty[21] = "8 până la 11 piese";
									stageName[22] = "Curcubeu D";
									stageDifficulty[22] = "8 până la 11 piese";
									stageName[23] = "Mania 8";
									stageDifficulty[23] = "8 piese";
									stageName[24] = "Mania 9";
									stageDifficulty[24] = "9 piese";
									stageName[25] = "Artist Hexa";
									stageDifficulty[25] = "6 până la 11 piese";
									stageName[26] = "Creator Hexa";
									stageDifficulty[26] = "6 până la 12 piese";
									stageName[27] = "Semizeu";
									stageDifficulty[27] = "7 până la 12 piese";
						}
						////// CZECH ///////////////
						else if (language == "Czech")
						{
									// Czech, in languageDefaultList. Every stageDifficulty text
									// starts with the same word for levels, which makes these
									// among the longer difficulty texts.
									tutorialTitle = "TUTORIÁL";
									tutorial = "Tutoriál";
									stageTitle[0] = "Standard";
									stageTitle[1] = "Premium";
									level = "Úroveň";
									options = "MOŽNOSTI";
									sound = "Zvuk";
									music = "Hudba";
									privacy = "Právní";
									move = "Tahy";
									hint = "Nápovědy";
									winTitle = "Úroveň dokončena!";
									winSentence1 = "% dokončeno pro";
									winSentence2 = "zisk koruny";
									continueTitle = "Pokračovat";
									crownSentence = "Úspěch koruny!";
									rewardSentence = "Podívejte se na video a získejte 3 nápovědy za 3 minuty!";
									skip = "PŘESKOČIT";
									watch = "SLEDOVAT";
									newStage = "Nové!";
									rateTitle = "OHODNOŤTE NÁS";
									rateSentence = "Jak moc se vám Hexa Puzzle líbí?";
									rateButton = "OHODNOTIT";
									rateThanks = "Velmi děkujeme za ohodnocení naší aplikace!";
									tutorialSentence[0] = "Přesuňte bloky a zaplňte plochu.";
									tutorialSentence[1] = "Můžete mít více bloků, které nemůžete použít.";
									tutorialSentence[2] = "Pokud se zaseknete, použijte nápovědu.";
									stageName[0] = "Novic";
									stageDifficulty[0] = "úrovně od 3 až 5 bloky";
									stageName[1] = "Začátečník";
									stageDifficulty[1] = "úrovně od 5 až 6 bloky";
									stageName[2] = "Mládež";
									stageDifficulty[2] = "úrovně od 3 až 6 bloky";
									stageName[3] = "Obvyklý";
									stageDifficulty[3] = "úrovně od 3 až 6 bloky";
									stageName[4] = "Pokročilý";
									stageDifficulty[4] = "úrovně od 5 až 6 bloky";
									stageName[5] = "Senior";
									stageDifficulty[5] = "úrovně od 6 až 7 bloky";
									stageName[6] = "Expert";
									stageDifficulty[6] = "úrovně od 7 až 8 bloky";
									stageName[7] = "Mistr";
									stageDifficulty[7] = "úrovně od 8 až 9 bloky";
									stageName[8] = "Velmistr";
									stageDifficulty[8] = "úrovně od 9 až 10 bloky";
									stageName[9] = "Písmena";
									stageDifficulty[9] = "úrovně od 6 až 10 bloky";
									stageName[10] = "Specialista";
									stageDifficulty[10] = "úrovně od 7 až 10 bloky";
									stageName[11] = "5 Mania";
									stageDifficulty[11] = "úrovně od 5 bloky";
									stageName[12] = "6 Mania";
									stageDifficulty[12] = "úrovně od 6 bloky";
									stageName[13] = "7 Mania";
									stageDifficulty[13] = "úrovně od 7 bloky";
									stageName[14] = "Vědec";
									stageDifficulty[14] = "úrovně od 6 až 7 bloky";
									stageName[15] = "Učenec";
									stageDifficulty[15] = "úrovně od 7 až 8 bloky";
									stageName[16] = "Duha A";
									stageDifficulty[16] = "úrovně od 5 až 8 bloky";
									stageName[17] = "Duha B";
									stageDifficulty[17] = "úrovně od 5 až 8 bloky";
									stageName[18] = "Šampión";
									stageDifficulty[18] = "úrovně od 8 až 9 bloky";
									stageName[19] = "Génius";
									stageDifficulty[19] = "úrovně od 9 až 10 bloky";
									stageName[20] = "Hrdina";
									stageDifficulty[20] = "úrovně od 10 až 11 bloky";
									stageName[21] = "Duha C";
									stageDifficulty[21] = "úrovně od 8 až 11 bloky";
									stageName[22] = "Duha D";
									stageDifficulty[22] = "úrovně od 8 až 11 bloky";
									stageName[23] = "8 Mania";
									stageDifficulty[23] = "úrovně od 8 bloky";
									stageName[24] = "9 Mania";
									stageDifficulty[24] = "úrovně od 9 bloky";
									stageName[25] = "Hexa umělec";
									stageDifficulty[25] = "úrovně od 6 až 11 bloky";
									stageName[26] = "Hexa tvůrce";
									stageDifficulty[26] = "úrovně od 6 až 12 bloky";
									stageName[27] = "Polobůh";
									stageDifficulty[27] = "úrovně od 7 až 12 bloky";
						}
						////// GREEK ////////////////////
						else if (language == "Greek")
						{
									// Greek, in languageNotoList. The stageTitle values and
									// several stage names are long single words, so they leave
									// SetFontSize little room to fit a label by breaking lines.
									tutorialTitle = "ΟΔΗΓΟΣ";
									tutorial = "Οδηγός";
									stageTitle[0] = "Κανονικός";
									stageTitle[1] = "Αναβαθμισμένος";
									level = "Επίπεδο";
									options = "ΕΠΙΛΟΓΕΣ";
									sound = "Ήχος";
									music = "Μουσική";
									privacy = "Νομικός";
									move = "Κινήσεις";
									hint = "Υποδείξεις";
									winTitle = "Το επίπεδο ολοκληρώθηκε!";
									winSentence1 = "% συνέχισε για να";
									winSentence2 = "αποκτηθεί το στέμμα";
									continueTitle = "Συνέχεια";
									crownSentence = "Πήρατε το Στέμμα!";
									rewardSentence = "Δείτε ένα βίντεο και πάρτε 3 υποδείξεις για 3 λεπτά!";
									skip = "ΠΑΡΑΛΕΙΨΤΕ ";
									watch = "ΔΕΙΤΕ";
									newStage = "Νέο!";
									rateTitle = "ΒΑΘΜΟΛΟΓΗΣΤΕ ΜΑΣ";
									rateSentence = "Πόσο σας αρέσει το Παζλ Hexa;";
									rateButton = "ΒΑΘΜΟΛΟΓΗΣΤΕ";
									rateThanks = "Ευχαριστούμε που βαθμολογήσατε την εφαρμογή μας!";
									tutorialSentence[0] = "Μετακινήστε τα μπλοκ για να γεμίσετε τον πίνακα.";
									tutorialSentence[1] = "Μπορείτε να έχετε επιπλέον μπλοκ που δεν πρέπει να χρησιμοποιήσετε.";
									tutorialSentence[2] = "Αν κολλήσατε χρησιμοποιήστε μια υπόδειξη για να σας βοηθήσει.";
									stageName[0] = "Πρωτάρης";
									stageDifficulty[0] = "3 έως 5 μπλοκ";
									stageName[1] = "Αρχάριος";
									stageDifficulty[1] = "5 έως 6 μπλοκ";
									stageName[2] = "Παιδικός";
									stageDifficulty[2] = "3 έως 6 μπλοκ";
									stageName[3] = "Κλασσικός";
									stageDifficulty[3] = "3 έως 6 μπλοκ";
									stageName[4] = "Προχωρημένος";
									stageDifficulty[4] = "5 έως 6 μπλοκ";
									stageName[5] = "Ανώτερος";
									stageDifficulty[5] = "6 έως 7 μπλοκ";
									stageName[6] = "Έμπειρος";
									stageDifficulty[6] = "7 έως 8 μπλοκ";
									stageName[7] = "Αυθεντία";
									stageDifficulty[7] = "8 έως 9 μπλοκ";
									stageName[8] = "Εξαιρετική Αυθεντία";
									stageDifficulty[8] = "9 έως 10 μπλοκ";
									stageName[9] = "Γράμμα & Co";
									stageDifficulty[9] = "6 έως 10 μπλοκ";
									stageName[10] = "Ειδικός";
									stageDifficulty[10] = "7 έως 10 μπλοκ";
									stageName[11] = "5 Μανία";
									stageDifficulty[11] = "5 μπλοκ";
									stageName[12] = "6 Μανία";
									stageDifficulty[12] = "6 μπλοκ";
									stageName[13] = "7 Μανία";
									stageDifficulty[13] = "7 μπλοκ";
									stageName[14] = "Επιστήμονας";
									stageDifficulty[14] = "6 έως 7 μπλοκ";
									stageName[15] = "Μαθητής";
									stageDifficulty[15] = "7 έως 8 μπλοκ";
									stageName[16] = "Ουράνιο τόξο Α";
									stageDifficulty[16] = "5 έως 8 μπλοκ";
									stageName[17] = "Ουράνιο τόξο B";
									stageDifficulty[17] = "5 έως 8 μπλοκ";
									stageName[18] = "Πρωταθλητής";
									stageDifficulty[18] = "8 έως 9 μπλοκ";
									stageName[19] = "Ιδιοφυΐα";
									stageDifficulty[19] = "9 έως 10 μπλοκ";
									stageName[20] = "Ήρωας";
									stageDifficulty[20] = "10 έως 11 μπλοκ";
									stageName[21] = "Ουράνιο τόξο Γ";
									stageDifficulty[21] = "8 έως 11 μπλοκ";
									stageName[22] = "Ουράνιο τόξο Δ";
									stageDifficulty[22] = "8 έως 11 μπλοκ";
									stageName[23] = "8 Μανία";
									stageDifficulty[23] = "8 μπλοκ";
									stageName[24] = "9 Μανία";
									stageDifficulty[24] = "9 μπλοκ";
									stageName[25] = "Καλλιτέχνης Hexa";
									stageDifficulty[25] = "6 έως 11 μπλοκ";
									stageName[26] = "Δημιουργός Hexa";
									stageDifficulty[26] = "6 έως 12 μπλοκ";
									stageName[27] = "Ημίθεος";
									stageDifficulty[27] = "7 έως 12 μπλοκ";
						}
						////// VIETNAMESE ///////////////
						else if (language == "Vietnamese")
						{
									// Vietnamese, in languageNotoList. Many labels are multi-word
									// phrases, so single-line labels such as move ("Lượt di
									// chuyển") are several times longer than their English
									// counterparts.
									tutorialTitle = "HƯỚNG DẪN";
									tutorial = "Hướng dẫn";
									stageTitle[0] = "Gói cơ bản";
									stageTitle[1] = "Gói cao cấp";
									level = "Cấp độ";
									options = "TÙY CHỌN";
									sound = "Âm thanh";
									music = "Nhạc";
									privacy = "Hợp pháp";
									move = "Lượt di chuyển";
									hint = "Gợi ý";
									winTitle = "Đã hoàn thành cấp độ!";
									winSentence1 = "% chặng đường đã đi";
									winSentence2 = "được để giành vương miện";
									continueTitle = "Tiếp tục";
									crownSentence = "Đã giành được vương miện!";
									rewardSentence = "Hãy xem một video và nhận lấy 3 gợi ý trong 3 phút!";
									skip = "BỎ QUA";
									watch = "XEM";
									newStage = "Mới!";
									rateTitle = "CHẤM ĐIỂM CHÚNG TÔI";
									rateSentence = "Bạn thích trò chơi Xếp hình khối lục giác đến mức nào?";
									rateButton = "CHẤM ĐIỂM";
									rateThanks = "Cảm ơn bạn rất nhiều khi đã chấm điểm ứng dụng của chúng tôi!";
									tutorialSentence[0] = "Di chuyển các khối hình để ghép kín bảng.";
									tutorialSentence[1] = "Có thể sẽ tồn tại những khối hình thừa mà bạn không cần dùng đến.";
									tutorialSentence[2] = "Nếu bạn bí đường, hãy sử dụng gợi ý để tự giúp mình.";
									stageName[0] = "Tân binh";
									stageDifficulty[0] = "3 đến 5 khối";
									stageName[1] = "Mới học chơi";
									stageDifficulty[1] = "5 đến 6 khối";
									stageName[2] = "Tạm biết chơi";
									stageDifficulty[2] = "3 đến 6 khối";
									stageName[3] = "Đã chơi quen";
									stageDifficulty[3] = "3 đến 6 khối";
									stageName[4] = "Chơi thành thạo";
									stageDifficulty[4] = "5 đến 6 khối";
									stageName[5] = "Chơi xuất sắc";
									stageDifficulty[5] = "6 đến 7 khối";
									stageName[6] = "Chuyên gia";
									stageDifficulty[6] = "7 đến 8 khối";
									stageName[7] = "Cao thủ";
									stageDifficulty[7] = "8 đến 9 khối";
									stageName[8] = "Đại cao thủ";
									stageDifficulty[8] = "9 đến 10 khối";
									stageName[9] = "Chữ cái và ký tự";
									stageDifficulty[9] = "6 đến 10 khối";
									stageName[10] = "Chuyên viên";
									stageDifficulty[10] = "7 đến 10 khối";
									stageName[11] = "Đam mê 5";
									stageDifficulty[11] = "5 khối";
									stageName[12] = "Đam mê 6";
									stageDifficulty[12] = "6 khối";
									stageName[13] = "Đam mê 7";
									stageDifficulty[13] = "7 khối";
									stageName[14] = "Nhà khoa học";
									stageDifficulty[14] = "6 đến 7 khối";
									stageName[15] = "Học giả";
									stageDifficulty[15] = "7 đến 8 khối";
									stageName[16] = "GCầu vồng A";
									stageDifficulty[16] = "5 đến 8 khối";
									stageName[17] = "Cầu vồng B";
									stageDifficulty[17] = "5 đến 8 khối";
									stageName[18] = "Nhà vô địch";
									stageDifficulty[18] = "8 đến 9 khối";
									stageName[19] = "Thiên tài";
									stageDifficulty[19] = "9 đến 10 khối";
									stageName[20] = "Anh hùng";
									stageDifficulty[20] = "10 đến 11 khối";
									stageName[21] = "Cầu vồng C";
									stageDifficulty[21] = "8 đến 11 khối";
									stageName[22] = "Cầu vồng D";
									stageDifficulty[22] = "8 đến 11 khối";
									stageName[23] = "Đam mê 8";
									stageDifficulty[23] = "8 khối";
									stageName[24] = "Đam mê 9";
									stageDifficulty[24] = "9 khối";
									stageName[25] = "Nghệ sĩ hình lục giác";
									stageDifficulty[25] = "6 đến 11 khối";
									stageName[26] = "Nhà tạo hình lục giác";
									stageDifficulty[26] = "6 đến 12 khối";
									stageName[27] = "Á thần";
									stageDifficulty[27] = "7 đến 12 khối";
						}
						
						////// SERBO CROATIAN ///////////
						else if (language == "SerboCroatian")
						{
									// Serbo-Croatian, in languageDefaultList, matched by the
									// one-word key "SerboCroatian" from languageList.
									tutorialTitle = "UPUTE";
									tutorial = "Upute";
									stageTitle[0] = "Standard";
									stageTitle[1] = "Premium";
									level = "Nivo";
									options = "MOGUĆNOSTI";
									sound = "Zvuk";
									music = "Glazba";
									privacy = "Pravni";
									move = "Potezi";
									hint = "Tipovi";
									winTitle = "Nivo završen!";
									winSentence1 = "% do sljedeće";
									winSentence2 = "krune";
									continueTitle = "Nastavi";
									crownSentence = "Uspjeg za krunu!";
									rewardSentence = "Pogledaj video i osvoji 3 tipa za 3 minute!";
									skip = "PRESKOĆI";
									watch = "GLEDAJ";
									newStage = "Novo!";
									rateTitle = "OCJENI NAS";
									rateSentence = "Koliko ti se sviđa Hexa Puzzle?";
									rateButton = "OCJENI";
									rateThanks = "Hvala puno na ocjenjivanju naše aplikacije!";
									tutorialSentence[0] = "Pomjeraj blokove da popuniš ploču.";
									tutorialSentence[1] = "Moguće je da ostane dodatnih blokova koje ne moraš koristiti.";
									tutorialSentence[2] = "Ako zapneš, koristi tip za pomoć.";
									stageName[0] = "Novak";
									stageDifficulty[0] = "nive od 3 do 5 blokova";
									stageName[1] = "Početnik";
									stageDifficulty[1] = "nive od 5 do 6 blokova";
									stageName[2] = "Junior";
									stageDifficulty[2] = "nive od 3 do 6 blokova";
									stageName[3] = "Regularno";
									stageDifficulty[3] = "nive od 3 do 6 blokova";
									stageName[4] = "Napredno";
									stageDifficulty[4] = "nive od 5 do 6 blokova";
									stageName[5] = "Senior";
									stageDifficulty[5] = "nive od 6 do 7 blokova";
									stageName[6] = "Ekspert";
									stageDifficulty[6] = "nive od 7 do 8 blokova";
									stageName[7] = "Majstor";
									stageDifficulty[7] = "nive od 8 do 9 blokova";
									stageName[8] = "Velemajstor";
									stageDifficulty[8] = "nive od 9 do 10 blokova";
									stageName[9] = "Slova";
									stageDifficulty[9] = "nive od 6 do 10 blokova";
									stageName[10] = "Specijalista";
									stageDifficulty[10] = "nive od 7 do 10 blokova";
									stageName[11] = "5 Mania";
									stageDifficulty[11] = "nive od 5 blokova";
									stageName[12] = "6 Mania";
									stageDifficulty[12] = "nive od 6 blokova";
									stageName[13] = "7 Mania";
									stageDifficulty[13] = "nive od 7 blokova";
									stageName[14] = "Naučnik";
									stageDifficulty[14] = "nive od 6 do 7 blokova";
									stageName[15] = "Učenjak";
									stageDifficulty[15] = "nive od 7 do 8 blokova";
									stageName[16] = "Duga A";
									stageDifficulty[16] = "nive od 5 do 8 blokova";
									stageName[17] = "Duga B";
									stageDifficulty[17] = "nive od 5 do 8 blokova";
									stageName[18] = "Šampion";
									stageDifficulty[18] = "nive od 8 do 9 blokova";
									stageName[19] = "Genij";
									stageDifficulty[19] = "nive od 9 do 10 blokova";
									stageName[20] = "Heroj";
									stageDifficulty[20] = "nive od 10 do 11 blokova";
									stageName[21] = "Duga C";
									stageDifficulty[21] = "nive od 8 do 11 blokova";
									stageName[22] = "Duga D";
									stageDifficulty[22] = "nive od 8 do 11 blokova";
									stageName[23] = "8 Mania";
									stageDifficulty[23] = "nive od 8 blokova";
									stageName[24] = "9 Mania";
									stageDifficulty[24] = "nive od 9 blokova";
									stageName[25] = "Hexa Umjetnik";
									stageDifficulty[25] = "nive od 6 do 11 blokova";
									stageName[26] = "Hexa Stvaralac";
									stageDifficulty[26] = "nive od 6 do 12 blokova";
									stageName[27] = "Polubog";
									stageDifficulty[27] = "nive od 7 do 12 blokova";
						}
						////// ARABIC ////////////////////
						else if (language == "Arabic")
						{
									// Arabic, in languageNotoList. Every literal in this branch
									// passes through ReturnRTLString at assignment, so the fields
									// hold the returned text, not the literal as written. The
									// Latin letters A to D in stages 16, 17, 21 and 22 and the
									// digits in the difficulty texts go through the same call.
									tutorialTitle = ReturnRTLString("درس تعليمي");
									tutorial = ReturnRTLString("درس تعليمي");
									stageTitle[0] = ReturnRTLString("عادي");
									stageTitle[1] = ReturnRTLString("ممتاز");
									level = ReturnRTLString("مستوى");
									options = ReturnRTLString("خيارات");
									sound = ReturnRTLString("صوت");
									music = ReturnRTLString("موسيقى");
									privacy = ReturnRTLString("قانوني");
									move = ReturnRTLString("التحركات");
									hint = ReturnRTLString("التلميحات");
									winTitle = ReturnRTLString("اكتمل المستوى!");
									winSentence1 = ReturnRTLString("% التي أحرزته");
									winSentence2 = ReturnRTLString("للحصول على التاج");
									continueTitle = ReturnRTLString("استمر");
									crownSentence = ReturnRTLString("تاج النجاح!");
									rewardSentence = ReturnRTLString("مشاهدة فيديو والحصول على 3 تلميحات لمدة 3 دقائق!");
									skip = ReturnRTLString("تخطى");
									watch = ReturnRTLString("مشاهدة");
									newStage = ReturnRTLString("الجديد!");
									rateTitle = ReturnRTLString("قَيّمنا");
									rateSentence = ReturnRTLString("إلى أي مدى احببت لغز الأشكال السداسية؟");
									rateButton = ReturnRTLString("تقييم");
									rateThanks = ReturnRTLString("شكراً جزيلاً لتقييم تطبيقنا!");
									tutorialSentence[0] = ReturnRTLString("حَرِّك القوالب لمِلء اللوحة.");
									tutorialSentence[1] = ReturnRTLString("قد يكون لديك قوالب إضافية لا يجب أن تستخدمها.");
									tutorialSentence[2] = ReturnRTLString("إذا كنت عالقاً، استخدم تلميحاً لمساعدتك.");
									stageName[0] = ReturnRTLString("ناشئ");
									stageDifficulty[0] = ReturnRTLString("3 إلى 5 القوالب");
									stageName[1] = ReturnRTLString("مبتدئ");
									stageDifficulty[1] = ReturnRTLString("5 إلى 6 القوالب");
									stageName[2] = ReturnRTLString("مستجد");
									stageDifficulty[2] = ReturnRTLString("3 إلى 6 القوالب");
									stageName[3] = ReturnRTLString("متوسط");
									stageDifficulty[3] = ReturnRTLString("3 إلى 6 القوالب");
									stageName[4] = ReturnRTLString("متقدم");
									stageDifficulty[4] = ReturnRTLString("5 إلى 6 القوالب");
									stageName[5] = ReturnRTLString("كَبير");
									stageDifficulty[5] = ReturnRTLString("6 إلى 7 القوالب");
									stageName[6] = ReturnRTLString("خبير");
									stageDifficulty[6] = ReturnRTLString("7 إلى 8 القوالب");
									stageName[7] = ReturnRTLString("مُعَلِّم");
									stageDifficulty[7] = ReturnRTLString("8 إلى 9 القوالب");
									stageName[8] = ReturnRTLString("المعلم الكبير");
									stageDifficulty[8] = ReturnRTLString("9 إلى 10 القوالب");
									stageName[9] = ReturnRTLString("ليتر وكو");
									stageDifficulty[9] = ReturnRTLString("6 إلى 10 القوالب");
									stageName[10] = ReturnRTLString("متخصص");
									stageDifficulty[10] = ReturnRTLString("7 إلى 10 القوالب");
									stageName[11] = ReturnRTLString("5 الجنون");
									stageDifficulty[11] = ReturnRTLString("5 القوالب");
									stageName[12] = ReturnRTLString("6 الجنون");
									stageDifficulty[12] = ReturnRTLString("6 القوالب");
									stageName[13] = ReturnRTLString("7 الجنون");
									stageDifficulty[13] = ReturnRTLString("7 القوالب");
									stageName[14] = ReturnRTLString("عالِم");
									stageDifficulty[14] = ReturnRTLString("6 إلى 7 القوالب");
									stageName[15] = ReturnRTLString("باحِث");
									stageDifficulty[15] = ReturnRTLString("7 إلى 8 القوالب");
									stageName[16] = ReturnRTLString("قوس قزح A");
									stageDifficulty[16] = ReturnRTLString("5 إلى 8 القوالب");
									stageName[17] = ReturnRTLString("قوس قزح B");
									stageDifficulty[17] = ReturnRTLString("5 إلى 8 القوالب");
									stageName[18] = ReturnRTLString("بطل");
									stageDifficulty[18] = ReturnRTLString("8 إلى 9 القوالب");
									stageName[19] = ReturnRTLString("عبقري");
									stageDifficulty[19] = ReturnRTLString("9 إلى 10 القوالب");
									stageName[20] = ReturnRTLString("بطل");
									stageDifficulty[20] = ReturnRTLString("10 إلى 11 القوالب");
									stageName[21] = ReturnRTLString("قوس قزح C");
									stageDifficulty[21] = ReturnRTLString("8 إلى 11 القوالب");
									stageName[22] = ReturnRTLString("قوس قزح D");
									stageDifficulty[22] = ReturnRTLString("8 إلى 11 القوالب");
									stageName[23] = ReturnRTLString("8 الجنون");
									stageDifficulty[23] = ReturnRTLString("8 القوالب");
									stageName[24] = ReturnRTLString("9 الجنون");
									stageDifficulty[24] = ReturnRTLString("9 القوالب");
									stageName[25] = ReturnRTLString("فنان الأشكال السداسية");
									stageDifficulty[25] = ReturnRTLString("6 إلى 11 القوالب");
									stageName[26] = ReturnRTLString("مبدع الأشكال السداسية");
									stageDifficulty[26] = ReturnRTLString("6 إلى 12 القوالب");
									stageName[27] = ReturnRTLString("نصف إله");
									stageDifficulty[27] = ReturnRTLString("7 إلى 12 القوالب");
						}
			}

			/// <summary>
			/// Each Arabic literal goes through this method once, when SetTexts runs. Code that
			/// compares a field with an Arabic literal has to compare it with this method's output,
			/// not with the raw text.
			/// </summary>
			private static string ReturnRTLString(string text)
			{
						// Both options are fixed locals, so every Arabic string is processed with
						// the same settings. Changing either one here changes all Arabic texts at
						// the next SetTexts call.
						bool showTashkeel = true;
						bool useHinduNumbers = false;

						// Returns the string that SetTexts stores. C# strings are immutable, so
						// the literal passed in is never altered.
						return ArabicSupport.ArabicFixer.Fix(text, showTashkeel, useHinduNumbers);
			}
}
