/*
 * Builds one in-memory tree of localized strings and layout numbers when the object is
 * constructed. The root db gets one child Database per language, named by a two-letter code (nl,
 * sv, pt, es, it, en, fr, de), and each brace block below fills exactly one child. A block first
 * adds string entries under fixed identifiers such as Play or Trivia3; NumTrivia is stored as an
 * int in four blocks and as a string in three. The block then creates small nested Databases,
 * named after a key or a key-hyphen-word such as Race-InGame, that hold float entries, mostly
 * ScaleX. The constructor only writes into db and reads nothing back.
 */
using System;

internal partial class LocalizeDatabase
{
	/// <summary>
	/// Root of the tree. Each language block hangs its own Database off this one through
	/// CreateSubDB, so the only names at this level are the eight language codes. The field is set
	/// once, when the object is created, and nothing in the constructor replaces it, so every
	/// language branch stays reachable through this single reference after the constructor returns.
	/// </summary>
	private Database db = new Database ();
	/// <summary>
	/// Each language sits in its own pair of braces so that the same local names (Features, buy,
	/// No, Yes, ErrorOk and so on) can be declared again for every language without a compile error
	/// for a duplicate local. The locals are only handles used while adding entries and go out of
	/// scope at the closing brace, while the data stays reachable through db. Each block writes
	/// under its own code, so no block touches another's entries.
	/// </summary>
	public LocalizeDatabase ()
	{
		// Dutch
		{
			// Dutch branch, created under the code nl; everything added in this block goes either
			// into it or into a database nested inside it. The eight codes used across the
			// constructor are the ISO 639-1 two-letter language codes, and each one is created
			// only once, so no two blocks write into the same child.
			Database nl = this.db.CreateSubDB ("nl");
			
			// Main Menu
			nl.AddStringEntry("Play", "Spelen");
			// The string entry NextBall and the nested database of the same name created near the
			// end of this block are separate things: one comes from AddStringEntry, the other from
			// CreateSubDB, and both live under the nl child side by side. The same pairing of a
			// string key with a same-named nested database recurs for many labels below.
			nl.AddStringEntry("NextBall", "Volgende knikker");
			
			// Difficulties, and Modes
			nl.AddStringEntry("Beginner", "Beginner");
			// The keys Beginner, Easy, Medium and Hard are slot names, not wording. The shown text
			// varies freely per language (the English block, for instance, shows Difficult for the
			// Hard key), so any code that needs to know which difficulty is chosen has to keep the
			// key, not compare the displayed text.
			nl.AddStringEntry("Easy", "Makkelijk");
			nl.AddStringEntry("Medium", "Gevorderd");
			nl.AddStringEntry("Hard", "Moeilijk");
			
			// Main Menu
			nl.AddStringEntry("Options", "Opties");
			// Menu labels More and Quit. Quit gets a nested size only in the Spanish block, under
			// the hyphenated name Quit-MainMenu, so in Dutch it is drawn without any per-label
			// adjustment from this tree.
			nl.AddStringEntry("More", "Meer");
			nl.AddStringEntry("Quit", "Sluiten");
			
			// In Game Options
			nl.AddStringEntry("Music", "Muziek");
			// Next and Previous are generic stepping labels, separate from NextJar and PrevJar
			// further down; both pairs get their own nested ScaleX databases near the end of this
			// block, at the same value of 0.001.
			nl.AddStringEntry("Next", "Volgende");
			nl.AddStringEntry("Previous", "Vorige");
			// NoAds shows exactly the same text as PremiumButton further down in this block, so
			// two keys lead to one label here. Changing the wording of that button in Dutch means
			// editing both entries, because nothing ties one to the other.
			nl.AddStringEntry("NoAds", "Extra's");
			
			// Instructions
			nl.AddStringEntry("Instructions", "Instructies");
			
			// More Menu
			nl.AddStringEntry("Moregames", "Meer games");
			// Navigation labels. Backmenu, Menu, MainMenu, Backstyle and Back are distinct keys
			// even where their texts are close, so a screen can pick the short or the long form.
			// MainMenu also gets a nested ScaleX database near the end of this block, and
			// hyphenated names such as MainMenu-Options and MainMenu-RatePrompt give it extra,
			// separately tuned sizes.
			nl.AddStringEntry("Backmenu", "Terug naar menu");
			nl.AddStringEntry("Menu", "Menu");
			nl.AddStringEntry("MainMenu", "Hoofdmenu");
			nl.AddStringEntry("Backstyle", "Terug naar stijl");
			nl.AddStringEntry("Back", "Terug");
			
			// Game Modes
			nl.AddStringEntry("Elimination", "De pot legen");
			// Elimination and Freestyle are mode names; together with Race and Timed, added
			// further down, they are the four names that receive -InGame nested size entries in
			// the English block, which is also the number of play styles that Instructions7
			// announces.
			nl.AddStringEntry("Freestyle", "Vrij spelen");
			
			// Score
			nl.AddStringEntry("Time", "Tijd");
			// Score group. Time, Score, BestScore and BestTime are separate keys; the
			// Race-specific counterparts BestTimeRace and GameTimeRace are added later in the
			// block rather than here, so this group is not the full set of timer labels.
			nl.AddStringEntry("Score", "Score");
			nl.AddStringEntry("BestScore", "Topscore");
			nl.AddStringEntry("BestTime", "Beste");
			
			// Game Types
			nl.AddStringEntry("SimpleBowl", "Simpele pot");
			// Tiers and Cascade carry the identical Dutch text, so on screen the two choices
			// cannot be told apart in this language. Code that needs to know which one was
			// selected must keep the key; the Swedish block, by contrast, gives them different
			// words.
			nl.AddStringEntry("Tiers", "Stapelen");
			nl.AddStringEntry("Aquarium", "Aquarium");
			nl.AddStringEntry("Vases", "Vazen");
			// Difficulty is added here among the game types, while other blocks file it under
			// Score; placement inside a block is only a matter of reading order, since every entry
			// is addressed by its key.
			nl.AddStringEntry("Difficulty", "Moeilijkheid");
			nl.AddStringEntry("Cascade", "Stapelen");
			
			// Minutes
			nl.AddStringEntry("3minutes", "3 Minuten");
			// Minute labels are keyed by strings that begin with a digit. Keys are plain strings
			// passed to AddStringEntry, so a leading digit is allowed; the further durations
			// 2minutes, 4minutes, 12minutes and 35minutes are added much later in the block.
			nl.AddStringEntry("5minutes", "5 minuten");
			nl.AddStringEntry("10minutes", "10 minuten");
			nl.AddStringEntry("15minutes", "15 minuten");
			nl.AddStringEntry("20minutes", "20 minuten");
			
			// Instructions
			nl.AddStringEntry("Instructions0", "Laat de knikkers verdwijnen door 3 of meer gelijkkleurige knikkers te verzamelen. Knikkers verschijnen boven de pot; sleep laat ze vallen met je muis.");
			// Instructions0 and Instructions0Mobile are the same paragraph with the input method
			// swapped, mouse in one and finger in the other. A screen picks one or the other by
			// key, so any change to the rules wording has to be made in both, in every language.
			nl.AddStringEntry("Instructions0Mobile", "Laat de knikkers verdwijnen door 3 of meer gelijkkleurige knikkers te verzamelen. Knikkers verschijnen boven de pot; sleep ze met je vinger en laat ze vallen.");
			nl.AddStringEntry("Instructions01", "Maar let op: zwaartekracht treedt op zodra je de knikker loslaat!");
			// Instructions02 to 05 are one-paragraph rule summaries for the individual modes. The
			// penalties written into them, 10 seconds or 10 points for a marble dropped outside
			// the jar, are only text; nothing in this file links them to numbers used by the game,
			// so a rule change has to be mirrored by hand in every block.
			nl.AddStringEntry("Instructions02", "Leeg de pot zo snel mogelijk. Verspil geen knikkers: als knikkers uit de pot vallen kost je dat 10 seconden!");
			nl.AddStringEntry("Instructions03", "Verwijder zo veel mogelijk knikkers voordat de tijd om is. Als knikkers uit de pot vallen kost je dat 10 punten. Als de pot leeg raakt vallen er meer knikkers in.");
			nl.AddStringEntry("Instructions04", "Alleen jij, een pot en oneindig veel knikkers. Zonder score of tijdslimiet.");
			nl.AddStringEntry("Instructions05", "Behaal de hoogste score voordat de tijd om is. Als knikkers uit de pot vallen kost je dat 10 seconden!");
			// Instructions7 is the heading line that introduces the mode descriptions; it is
			// placed differently in some blocks (late in the English block, next to the long forms
			// in Spanish and Italian) but its key is the same everywhere.
			nl.AddStringEntry("Instructions7", "Geniet van vier speelstijlen");
			// Instructions1 onward hold the same instructions cut into short lines, one key per
			// line, for layouts that draw text line by line. The cut points differ per language,
			// so a given line key does not hold the same words across blocks; only the run of
			// lines as a whole matches the long form above.
			nl.AddStringEntry("Instructions1", "Laat de knikkers verdwijnen door 3 of");
			nl.AddStringEntry("Instructions2", "meer gelijkkleurige knikkers te verzamelen.");
			nl.AddStringEntry("Instructions3", "Knikkers verschijnen boven de pot; sleep");
			nl.AddStringEntry("Instructions4", "ze met je vinger en laat ze vallen.");
			// Instructions4, 41 and 42 are alternative endings of the sentence that Instructions3
			// starts: finger only, finger or mouse, and mouse only. The matching long forms are
			// Instructions0Mobile and Instructions0, so the short and long variants must be kept
			// saying the same thing.
			nl.AddStringEntry("Instructions41", "laat ze vallen met je vinger of muis.");
			nl.AddStringEntry("Instructions42", "laat ze vallen met je muis.");
			// Instructions4f, Instructions16f, Instructions20 and later Instructions25 are added
			// with empty text in this block, so the keys exist in Dutch; the French block is where
			// 4f and 16f carry real words that finish a sentence.
			nl.AddStringEntry("Instructions4f", "");
			nl.AddStringEntry("Instructions5", "Maar let op: zwaartekracht treedt op zodra");
			nl.AddStringEntry("Instructions6", "je de knikker loslaat!");
			nl.AddStringEntry("Instructions8", ": Leeg de pot zo snel");
			nl.AddStringEntry("Instructions9", "mogelijk. Verspil geen knikkers:");
			nl.AddStringEntry("Instructions10", "als knikkers uit de pot vallen");
			nl.AddStringEntry("Instructions11", "kost je dat 10 seconden!");
			nl.AddStringEntry("Instructions12", ": Verwijder zo veel mogelijk");
			nl.AddStringEntry("Instructions13", "knikkers voordat de tijd om is.");
			nl.AddStringEntry("Instructions14", "Als knikkers uit de pot vallen");
			nl.AddStringEntry("Instructions15", "kost je dat 10 punten. Als de pot leeg");
			nl.AddStringEntry("Instructions16", "raakt vallen er meer knikkers in.");
			nl.AddStringEntry("Instructions16f", "");
			// Instructions17 to 20 repeat the free-play paragraph of Instructions04 in short
			// lines; the last line, Instructions20, is stored empty here because the sentence
			// already ends in Instructions19.
			nl.AddStringEntry("Instructions17", ": Alleen jij, een pot en oneindig");
			nl.AddStringEntry("Instructions18", "veel knikkers. Zonder score of");
			nl.AddStringEntry("Instructions19", "tijdslimiet.");
			nl.AddStringEntry("Instructions20", "");
			
			// Multiple choice options
			nl.AddStringEntry("English", "English");
			// Language names are written in their own language (Français, Español, Deutsch) and
			// repeat unchanged in most blocks; only the Italian block translates them into
			// Italian. The Portuguese entry holds the English word, not the Portuguese one, in
			// this and several other blocks.
			nl.AddStringEntry("French", "Français");
			nl.AddStringEntry("Spanish", "Español");
			nl.AddStringEntry("Portuguese", "Portuguese");
			nl.AddStringEntry("German", "Deutsch");
			nl.AddStringEntry("Language", "Talen");
			// DefaultLanguage labels the default choice in the language list; Language is the
			// heading. DefaultLanguage also gets a nested ScaleX database below, at 0.0009, the
			// value every one of the eight blocks gives it.
			nl.AddStringEntry("DefaultLanguage", "Standaardinstelling");
			
			// Game over
			nl.AddStringEntry("Congrats", "Gefeliciteerd!");
			// The game-over labels Dropped, Percent and Dumped end with their own colon, so that
			// punctuation belongs to the translation and can be adapted per language, as the
			// French block does by putting a space before it.
			nl.AddStringEntry("TimesUp", "Tijd is om!");
			nl.AddStringEntry("Dropped", "Gevallen knikkers:");
			nl.AddStringEntry("Percent", "Percentage paren:");
			nl.AddStringEntry("Dumped", "Verspilde knikkers:");
			nl.AddStringEntry("GameTime", "Speeltijd");
			
			// Match and Restart are single labels; Restart also gets a nested size near the end of
			// this block, and the French block gives it a second, separately tuned size under
			// Restart-WonGame.
			nl.AddStringEntry("Match", "Bij elkaar passen");
			
			nl.AddStringEntry("Restart", "Herstarten");
			
			// Separators for building time and number text are stored as per-language strings
			// rather than fixed characters. Here hours and minutes are split by a colon,
			// SecondSeparator is empty, SecondSeparatorAlt is a period and thousands use a comma;
			// the Swedish block uses periods for all three of hours, minutes and thousands, and
			// the French block leaves ThousandSeparator empty.
			nl.AddStringEntry("HourSeparator", ":");
			nl.AddStringEntry("MinuteSeparator",":");
			nl.AddStringEntry("SecondSeparator", "");
			nl.AddStringEntry("SecondSeparatorAlt",".");
			nl.AddStringEntry("ThousandSeparator",",");
			
			// Cascades ends with a colon like the other stat labels. SoundFX, UseLaser,
			// UseNextMarble and UseTouch are option labels; the Spanish block is the only one that
			// gives the first three a nested ScaleX, at 0.5.
			nl.AddStringEntry("Cascades", "Series:");
			nl.AddStringEntry("SoundFX","Geluidseffecten");
			nl.AddStringEntry("UseLaser","Laser gebruiken");
			nl.AddStringEntry("UseNextMarble","Volgende knikker tonen");
			nl.AddStringEntry("UseTouch","Touchscreen gebruiken");
			// ReturnGame and Resume, under Pause Menu further down, are distinct keys that hold
			// the same Dutch word. Only ReturnGame gets a nested ScaleX database in this block, so
			// the two can render at different sizes even with identical text.
			nl.AddStringEntry("ReturnGame","Hervatten");
			nl.AddStringEntry("ChooseLanguage","Taal kiezen");
			
			// Social networking
			nl.AddStringEntry("LoginTwitter","Inloggen");
			nl.AddStringEntry("Tweet","Tweet");
			nl.AddStringEntry("PostFacebook","Plaatsen");
			nl.AddStringEntry("LoginFacebook","Inloggen");
			// TryLater and the three Error entries are standalone messages; StoreError also has a
			// nested name, StoreError-Notify, sized near the end of the block with both ScaleX and
			// ScaleY.
			nl.AddStringEntry("TryLater","Probeer het later opnieuw");
			nl.AddStringEntry("FacebookError","Kan geen verbinding maken met Facebook");
			nl.AddStringEntry("TwitterError","Kan geen verbinding maken met Twitter");
			nl.AddStringEntry("StoreError","Kan geen verbinding maken met de winkel");
			// Success messages come in two parts, FacebookSuccess1 and 2 and TwitterSuccess1 and
			// 2, which lets a screen draw them on two lines. TwitterSuccess2 is stored empty in
			// this block, as in the others.
			nl.AddStringEntry("FacebookSuccess1","Geplaatst op");
			nl.AddStringEntry("FacebookSuccess2","Facebook");
			nl.AddStringEntry("TwitterSuccess1","Tweet geplaatst");
			nl.AddStringEntry("TwitterSuccess2","");
			// Review1 and Review2 form one question split over two lines. The second half is the
			// same in most blocks, while the first changes with the language; in the French block
			// the second half also carries an extra word.
			nl.AddStringEntry("Review1","Wil je een beoordeling geven?");
			nl.AddStringEntry("Review2","Jar of Marbles?");
			nl.AddStringEntry("Yes","Ja, graag");
			nl.AddStringEntry("No","Nee, bedankt");
			nl.AddStringEntry("Remind","Herinner me later");
			// RateURLFree and RateURLFull are the store pages of the free and full editions. They
			// are identical in all eight blocks, so the rating link does not depend on which
			// language is active; only the surrounding prompt text is localized.
			nl.AddStringEntry("RateURLFree","http://itunes.apple.com/us/app/id535303811");
			nl.AddStringEntry("RateURLFull","http://itunes.apple.com/us/app/id535306835");
			// ScreenResolution, Resolution and Fullscreen label display settings;
			// CurrentResolution and NewResolution, added under Pause Menu, belong to the same
			// group even though they sit elsewhere in this block.
			nl.AddStringEntry("ScreenResolution","Schermresolutie");
			nl.AddStringEntry("Resolution","Resolutie");
			nl.AddStringEntry("Fullscreen","Vol scherm");
			// GBDURL and GBDURLIPAD are two store links that differ only in their app id. Their
			// region segment follows the language in the Dutch, Spanish, Italian and French blocks
			// and stays on the US store in the Swedish, Portuguese, English and German ones.
			nl.AddStringEntry("GBDURL","http://itunes.apple.com/nl/app/id392304148");
			nl.AddStringEntry("GBDURLIPAD","http://itunes.apple.com/nl/app/id392290072");
			
			// DidYouKnow is a heading, and the tips below come in pairs, a first line and a second
			// line whose key ends in 2. Each pair is one sentence split in two, so both halves
			// have to be translated and edited together.
			nl.AddStringEntry("DidYouKnow","Wist je dat?");
			nl.AddStringEntry("TipTurnOffAds","Schakel advertenties uit door te upgraden");
			nl.AddStringEntry("TipTurnOffAds2","naar de Premium Edition");
			nl.AddStringEntry("TipLaser","Ingedrukt houden om");
			nl.AddStringEntry("TipLaser2","de laseraanwijzer te tonen");
			nl.AddStringEntry("TipMultiplier","Stuiter knikkers en verhoog");
			nl.AddStringEntry("TipMultiplier2","je scorevermenigvuldiger");
			nl.AddStringEntry("TipLaserUnhide","Gebruik de laseraanwijzer om");
			nl.AddStringEntry("TipLaserUnhide2","verborgen ballen te tonen");
			nl.AddStringEntry("Finished","Klaar");
			
			// Share texts for a new record, a tied record and an ordinary result. Each holds named
			// tokens in percent signs (%name%, %device%, %level%, %difficulty%, %time%, %score%);
			// word order differs per language, so the tokens can only be filled by name, not by
			// position. Not every template uses every token: here TimeText and ScoreText have no
			// %device%, and ScoreText has no %time%.
			nl.AddStringEntry("BestTimeText","%name% heeft Jar of Marbles gespeeld op een %device% en de beste tijd gehaald in level %level%, met moeilijkheidsniveau: %difficulty%. Het nieuwe record is %time%");
			nl.AddStringEntry("TieTimeText","%name% heeft Jar of Marbles op een %device% gespeeld en heeft een record gehaald in level %level%, met moeilijkheidsniveau: %difficulty% met een tijd van %time%");
			nl.AddStringEntry("TimeText","%name% heeft Jar of Marbles gespeeld met moeilijkheidsniveau: %difficulty%, in level %level% met een tijd van %time%");
			nl.AddStringEntry("BestScoreText","%name% heeft Jar of Marbles gespeeld op een %device% en een nieuw record behaald van %score%, in level %level%, met moeilijkheidsniveau: %difficulty%. ");
			nl.AddStringEntry("TieScoreText","%name% heeft Jar of Marbles gespeeld op een %device% en een record behaald van %score% , in level %level%, met moeilijkheidsniveau: %difficulty%. ");
			nl.AddStringEntry("ScoreText","%name% heeft Jar of Marbles gespeeld met moeilijkheidsniveau: %difficulty%, in level %level% en een record van %score% behaald.");
			
			nl.AddStringEntry("ScreenShots", "Screenshots");
			
			// GBD holds one long promotional paragraph as a single string; unlike the instructions
			// and the English trivia, it has no split-line form, so whatever draws it has to wrap
			// the text itself.
			nl.AddStringEntry("GBD", "The Great Ball Drop is een puzzelgame met een bal. Teken een route om de bal naar het mandje te leiden. Verzamel munten en race tegen de klok om je score te verhogen. Win de beste prijzen in 43 levels. Nu verkrijgbaar in de App Store en Adroid Marketplace.");
			
			// premium stuff
			nl.AddStringEntry("PremiumUpgrade","Naar Premium upgraden");
			// PremiumText is the whole upsell paragraph, and Premium1 plus Premium2 hold the same
			// words broken over two lines; Premium3 to Premium6 are the points listed after its
			// closing colon. Editing the paragraph means editing the two-line form as well, since
			// nothing derives one from the other.
			nl.AddStringEntry("PremiumText","Deze gratis versie van Jar of Marbles bevat advertenties. Schakel ze uit door te upgraden naar de premium versie. Je speelveld wordt groter en je kunt:");
			nl.AddStringEntry("Premium1","Deze gratis versie van Jar of Marbles bevat advertenties.");
			nl.AddStringEntry("Premium2","Schakel ze uit door te upgraden naar de premium versie. Je speelveld wordt groter en je kunt:");
			nl.AddStringEntry("Premium3","knikkers en achtergronden aanpassen");
			nl.AddStringEntry("Premium4","met nog vier verschillende soorten potten spelen");
			nl.AddStringEntry("Premium5","één enkele upgrade op al je apparaten gebruiken");
			nl.AddStringEntry("Premium6","probleemloos en direct upgraden");
			// PremiumButton, BuyNow and Customize are button labels; BuyNow and Customize also get
			// nested ScaleX databases below, at 0.0011 and 0.001 in this block.
			nl.AddStringEntry("PremiumButton","Extra's");
			nl.AddStringEntry("BuyNow","Nu upgraden");
			nl.AddStringEntry("Customize","Aanpassen");
			nl.AddStringEntry("ChangeBackground","Achtergronden");
			nl.AddStringEntry("ChangeMarbles","Knikkers");
			// Names of customization items. The keys stay fixed while the wording varies freely
			// from language to language, so a saved choice should be kept by key, not by its
			// displayed name.
			nl.AddStringEntry("BambooDay","Zentuin overdag");
			nl.AddStringEntry("BambooNight","Zentuin 's nachts");
			nl.AddStringEntry("Mason","Heb je jam?");
			nl.AddStringEntry("Ming","Ming");
			nl.AddStringEntry("Gumballs","Kauwgomballen");
			nl.AddStringEntry("Wine","Wijn");
			
			// NoStore and PurchaseCancelled are purchase failure messages. PercentSymbol stores
			// the percent sign as its own entry, which keeps it apart from the %token% markers
			// used in the share templates above.
			nl.AddStringEntry("NoStore","Kan geen verbinding maken met de App Store");
			nl.AddStringEntry("PurchaseCancelled","De aankoop is geannuleerd");
			nl.AddStringEntry("PercentSymbol", "%");
			
			// NumTrivia is stored here as the string 15, while the Portuguese, Spanish, English
			// and French blocks add it as an int and the Italian block adds none. The count
			// matches the fifteen numbered trivia entries that follow, so adding or removing a
			// fact means changing this value as well.
			nl.AddStringEntry("NumTrivia","15");
			nl.AddStringEntry("MacStore","Ook verkrijgbaar in de Mac Store");
			
			// Marble Trivia and Jar Trivia
			nl.AddStringEntry("Trivia1Title","Knikker weetjes");
			// Trivia entries come in TriviaNTitle and TriviaN pairs numbered 1 to 15 with no gaps,
			// so every number from 1 to NumTrivia has both a title and a text. The title is the
			// same for the marble facts and changes at Trivia12 for the jar facts.
			nl.AddStringEntry("Trivia1","Er zijn halfedelstenen knikkers gevonden in een Egyptisch kindergraf dat dateert uit 3000 v.Chr.");
			nl.AddStringEntry("Trivia2Title","Knikker weetjes");
			nl.AddStringEntry("Trivia2","De eerste massaproductie van speelgoed was de kleiknikker uit 1880. Bij een topproductie werden er in één dag ruim 1 miljoen knikkers gemaakt.");
			nl.AddStringEntry("Trivia3Title","Knikker weetjes");
			nl.AddStringEntry("Trivia3","het verhaal gaat dat Keizer Augustus in zijn jeugd samen met Moorse jongens een soort knikkerspel heeft gespeeld. ");
			nl.AddStringEntry("Trivia4Title","Knikker weetjes");
			nl.AddStringEntry("Trivia4","In Engeland werden 'marbles' vroeger bowls' of 'knickers' genoemd.");
			nl.AddStringEntry("Trivia5Title","Knikker weetjes");
			nl.AddStringEntry("Trivia5","Een oude scheikundige genaamd Arnold Fielder vervaardigde de levendige kleuren in de beroemde glazen knikkers van Arko Agate.");
			nl.AddStringEntry("Trivia6Title","Knikker weetjes");
			nl.AddStringEntry("Trivia6","Sommige knikkers geven licht in blacklight dankzij het toegevoegde uranium. Knikkerverzamelaars noemen ze 'fluorescerend'.");
			nl.AddStringEntry("Trivia7Title","Knikker weetjes");
			nl.AddStringEntry("Trivia7","In Noord-India wordt met de term 'Krunche' een knikkerspel en knikkers bedoeld.");
			nl.AddStringEntry("Trivia8Title","Knikker weetjes");
			nl.AddStringEntry("Trivia8","Van de stenen knikkers genaamd 'Benningtons' werd gedacht dat ze uit Bennington, Vermont kwamen, maar ze werden in feite uit Duitsland geïmporteerd.");
			nl.AddStringEntry("Trivia9Title","Knikker weetjes");
			nl.AddStringEntry("Trivia9","In 1925 kostten de knikkers van het bedrijf Arko Agate Company één cent per stuk.");
			nl.AddStringEntry("Trivia10Title","Knikker weetjes");
			nl.AddStringEntry("Trivia10","Alle knikkers hebben een vorm van een bol maar niet alle bollen zijn knikkers. Knikkers zijn vaak max. 7 cm en worden als 'speelgoed' verkocht.");
			nl.AddStringEntry("Trivia11Title","Knikker weetjes");
			nl.AddStringEntry("Trivia11","De meeste verzamelaars noemen knikkers 'mibs', afgeleid van de Latijnse naam voor 'knikkers'");
			// From Trivia12 on the title switches to the second group's heading; numbering simply
			// continues, so the two groups share one sequence and a new fact for either group has
			// to take the next free number.
			nl.AddStringEntry("Trivia12Title","Schotel weetjes");
			nl.AddStringEntry("Trivia12","Glazen potten stammen uit 7000 v.Chr. en ze werden gemaakt van lavaglas, onyx of agaat.");
			nl.AddStringEntry("Trivia13Title","Schotel weetjes");
			nl.AddStringEntry("Trivia13","De eerste Amerikaanse glasoven werd begin 1600 gebouwd in Jamestown.");
			nl.AddStringEntry("Trivia14Title","Schotel weetjes");
			nl.AddStringEntry("Trivia14","De automatische glasblaasmachine dateert uit 1903. Tegenwoordig kan een glasblaasmachine 1 miljoen flessen per dag produceren.");
			nl.AddStringEntry("Trivia15Title","Schotel weetjes");
			nl.AddStringEntry("Trivia15","Glasblazen om potten, flessen en schalen te maken dateert uit 1 v.Chr., Syrië.");
			
			// Additional Game times to match iOS version
			nl.AddStringEntry("2minutes", "2 minuten");
			nl.AddStringEntry("4minutes", "4 minuten");
			nl.AddStringEntry("12minutes", "8 minuten");
			nl.AddStringEntry("35minutes", "20 minuten");
			
			//Race
			nl.AddStringEntry("Race","Race tegen de klok");
			
			// Timed
			nl.AddStringEntry("Timed","Tijdslimiet");
			
			// Stuff
			nl.AddStringEntry("TryAgain", "Opnieuw");
			// Remaining labels the count of marbles left. NextJar and PrevJar have nested ScaleX
			// entries below, and DropSpeed is an option label that gets its own size only in the
			// Portuguese, Spanish and French blocks.
			nl.AddStringEntry("Remaining", "Knikkers over");
			nl.AddStringEntry("NextJar","Volgende pot");
			nl.AddStringEntry("PrevJar","Vorige pot");
			nl.AddStringEntry("DropSpeed","Valsnelheid knikker");
			
			nl.AddStringEntry("Instructions25","");
			
			// BestTimeRace and GameTimeRace are the Race counterparts of BestTime and GameTime.
			// DropStart is the prompt to drop a first marble and has a nested ScaleX of 0.35
			// below, the same value the French block uses.
			nl.AddStringEntry("BestTimeRace","Beste resterende tijd");
			nl.AddStringEntry("GameTimeRace","Resterende tijd");
			nl.AddStringEntry("DropStart","Laat een knikker vallen om te starten");
			
			// Pause Menu
			nl.AddStringEntry("Pause","Spel gepauzeerd");
			nl.AddStringEntry("Resume","Hervatten");
			nl.AddStringEntry("CurrentResolution","Huidige Resolutie");
			nl.AddStringEntry("NewResolution","Nieuwe Resolutie");
			
			// Options
			nl.AddStringEntry("Average","Averij");
			nl.AddStringEntry("Ambience","Ambience");
			nl.AddStringEntry("BestAverage","* Beste/Averij");
			nl.AddStringEntry("Leaderboards","Scores");
			
			// Praise words from Awesome to Excellent are independent keys. Some languages reuse
			// one word for two of them, as the Swedish block does for Amazing and Fantastic and
			// the German block for Incredible and Unbelievable, so they can look identical on
			// screen.
			nl.AddStringEntry("Awesome","Ontzagwekkend");
			nl.AddStringEntry("Amazing","Verbazingwekkend");
			nl.AddStringEntry("Fantastic","Fantastisch");
			nl.AddStringEntry("Incredible","Ongelooflijk");
			nl.AddStringEntry("Unbelievable","Fenomenaal");
			nl.AddStringEntry("Excellent","Uitstekend");
			// RestorePurchase and BuyLater each get a nested ScaleX of 0.0011 below, the same as
			// BuyNow in this block, so the three purchase buttons are sized alike in Dutch.
			nl.AddStringEntry("RestorePurchase","Al gekocht");
			nl.AddStringEntry("BuyLater","Later");
			
			// Ask a friend
			nl.AddStringEntry("TellFriend","Deel met een vriend(in)");
			// Tell-a-friend message in parts: a subject, a greeting, two body lines and two link
			// entries for the free and full editions. The link entries are identical in all eight
			// blocks, so only the wording around them is localized.
			nl.AddStringEntry("TellFriendSubject","Probeer Jar of Marbles");
			nl.AddStringEntry("TellFriendBody1","Hoi!");
			nl.AddStringEntry("TellFriendBody2","Ik heb net Jar of Marbles gespeeld en dacht dat jij het ook wel leuk zou vinden. Het is een leuk arcadespel van DalriVel!");
			nl.AddStringEntry("TellFriendBody3","Klik op de link om het te pakken voor je iPad, iPhone, of iPod Touch!");
			nl.AddStringEntry("TellFriendLinkFree","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfree&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles%2Fid535303811%3Fmt%3D8");
			nl.AddStringEntry("TellFriendLinkFull","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfull&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles-full%2Fid535306835%3Fmt%3D8");
			
			// Options menu
			nl.AddStringEntry("About","Info");
			nl.AddStringEntry("Support","Ondersteuning");
			nl.AddStringEntry("PrivacyPolicy","Privacybeleid");
			nl.AddStringEntry("TermsOfUse","Gebruiksvoorwaarden");
			
			// Rating menu
			nl.AddStringEntry("RateNow","Nu waarderen!");
			// Rate1 and Rate2 form a two-line rating prompt and RateNow is its button; FreeGames,
			// PleaseWait and Features close out the string entries of this block.
			nl.AddStringEntry("Rate1","Geniet je van Jar of Marbles?");
			nl.AddStringEntry("Rate2","Laat het ons weten en geef het spel sterren.");
			nl.AddStringEntry("FreeGames","Gratis spellen");
			nl.AddStringEntry("PleaseWait","Even geduld...");
			// Features is the last string entry of this block; from here on the block adds no more
			// strings and only creates nested databases holding float numbers.
			nl.AddStringEntry("Features","Eigenschappen van het spel");
			
			// Item stuff
			Database Features = nl.CreateSubDB("Features");
			Features.AddFloatEntry("ScaleX", 0.3f);
			Features.AddFloatEntry("ScaleY", 0.3f);
			
			// Each nested database here is named after a string key and holds a ScaleX float tied
			// to that name. The ScaleX values fall into two ranges, about a thousandth (0.00031 to
			// 0.00145) and a few tenths (0.22 to 0.56), so a value copied between two names of
			// different kinds would be off by a factor of several hundred.
			Database buy2 = nl.CreateSubDB("RestorePurchase");
			buy2.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Later = nl.CreateSubDB("BuyLater");
			Later.AddFloatEntry("ScaleX", 0.0011f);
			
			// MainMenu-RatePrompt joins a key and a second word with a hyphen; it is a separate
			// entry from the plain MainMenu database created below, so one label can carry two
			// sizes. Six blocks give this name 0.00145, the French block 0.0011, and the English
			// block sets none.
			Database MainMenuPrompt = nl.CreateSubDB("MainMenu-RatePrompt");
			MainMenuPrompt.AddFloatEntry("ScaleX", 0.00145f);
			
			// TellFriend-MainMenu is sized only in the Dutch, Portuguese and Italian blocks, at
			// 0.0007, 0.0006 and 0.0008 respectively.
			Database tellafriend = nl.CreateSubDB("TellFriend-MainMenu");
			tellafriend.AddFloatEntry("ScaleX", 0.0007f);
			
			//options
			Database About = nl.CreateSubDB("About-Options");
			About.AddFloatEntry("X", -1.96f);
			
			// Support-Options, PrivacyPolicy-Options, TermsOfUse-Options and MainMenu-Options
			// share 0.001 in this block; the Spanish block uses 0.0009 and the Italian 0.00095 for
			// the same four names.
			Database support = nl.CreateSubDB("Support-Options");
			support.AddFloatEntry("ScaleX", 0.001f);
			
			Database privacy = nl.CreateSubDB("PrivacyPolicy-Options");
			privacy.AddFloatEntry("ScaleX", 0.001f);
			
			Database terms = nl.CreateSubDB("TermsOfUse-Options");
			terms.AddFloatEntry("ScaleX", 0.001f);
			
			Database OptionsMenu = nl.CreateSubDB("MainMenu-Options");
			OptionsMenu.AddFloatEntry("ScaleX", 0.001f);
			
			// Race-MainMenu and Race-InGame show one key sized separately under two suffixed
			// names: 0.00077 and 0.0004 here. Race-MainMenu appears only in this block and, at
			// 0.00061, in the French one.
			Database Race = nl.CreateSubDB("Race-MainMenu");
			Race.AddFloatEntry("ScaleX", 0.00077f);
			
			Database RaceInGame = nl.CreateSubDB("Race-InGame");
			RaceInGame.AddFloatEntry("ScaleX", 0.0004f);
			
			// Elimination-InGame and NextBall hold nearly equal values, 0.00044 and 0.00043, yet
			// are separate entries, so either can be changed without affecting the other.
			Database ElimInGame = nl.CreateSubDB("Elimination-InGame");
			ElimInGame.AddFloatEntry("ScaleX", 0.00044f);
			
			Database NextBall = nl.CreateSubDB("NextBall");
			NextBall.AddFloatEntry("ScaleX", 0.00043f);
			
			// Difficulty, GameMode and GameTime share one value, 0.45 here, in the tenths range
			// rather than the thousandths. Wherever a block sets this trio it gives all three the
			// same value: 0.4 in Swedish and Portuguese, 0.43 in Spanish, Italian and German.
			Database Difficulty = nl.CreateSubDB("Difficulty");
			Difficulty.AddFloatEntry("ScaleX", 0.45f);
			
			Database GameMode = nl.CreateSubDB("GameMode");
			GameMode.AddFloatEntry("ScaleX", 0.45f);
			
			Database GameTime = nl.CreateSubDB("GameTime");
			GameTime.AddFloatEntry("ScaleX", 0.45f);
			
			// DropStart at 0.35 matches the French value; the Spanish block uses 0.38 and the
			// German block 0.28, while Swedish, Portuguese, Italian and English set none.
			Database DropStart = nl.CreateSubDB("DropStart");
			DropStart.AddFloatEntry("ScaleX", 0.35f);
			
			// MainMenu, NextJar, PrevJar, Next, Previous, Restart, ReturnGame and Customize all
			// take 0.001 here. The Portuguese block raises the same group to 0.0011 and the
			// Spanish block mostly to 0.00115, leaving Restart at 0.001.
			Database MainMenu = nl.CreateSubDB("MainMenu");
			MainMenu.AddFloatEntry("ScaleX", 0.001f);
			
			Database NextJar = nl.CreateSubDB("NextJar");
			NextJar.AddFloatEntry("ScaleX", 0.001f);
			
			Database PrevJar = nl.CreateSubDB("PrevJar");
			PrevJar.AddFloatEntry("ScaleX", 0.001f);
			
			Database Next = nl.CreateSubDB("Next");
			Next.AddFloatEntry("ScaleX", 0.001f);
			
			Database Previous = nl.CreateSubDB("Previous");
			Previous.AddFloatEntry("ScaleX", 0.001f);
			
			Database Restart = nl.CreateSubDB("Restart");
			Restart.AddFloatEntry("ScaleX", 0.001f);
			
			// The local is named UnPauseGameOkay, but the database it creates is called
			// ReturnGame; once the block ends only the quoted name remains, since the local goes
			// out of scope and nothing else refers to it.
			Database UnPauseGameOkay = nl.CreateSubDB("ReturnGame");
			UnPauseGameOkay.AddFloatEntry("ScaleX", 0.001f);
			
			Database Customize = nl.CreateSubDB("Customize");
			Customize.AddFloatEntry("ScaleX", 0.001f);
			
			// Premium
			Database buy = nl.CreateSubDB("BuyNow");
			buy.AddFloatEntry("ScaleX", 0.0011f);
			
			Database No = nl.CreateSubDB("No");
			No.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Yes = nl.CreateSubDB("Yes");
			Yes.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Remind = nl.CreateSubDB("Remind");
			Remind.AddFloatEntry("ScaleX", 0.0011f);
			
			// DefaultLanguage is sized 0.0009 in all eight blocks, the Italian one included under
			// the local name lang, which makes it one of the two nested entries that do not vary
			// between languages.
			Database DefaultLang = nl.CreateSubDB("DefaultLanguage");
			DefaultLang.AddFloatEntry("ScaleX",0.0009f);
			
			// Facebook and twitter login/post
			Database Facebook = nl.CreateSubDB("Facebook");
			Facebook.AddFloatEntry("ScaleX", 0.0011f);
			
			// LoginFacebook, LoginTwitter and Tweet take 0.0011 here. The Italian block uses 0.001
			// for its social entries and the Spanish block 0.00115, so the social buttons are
			// sized per language.
			Database LoginFacebook = nl.CreateSubDB("LoginFacebook");
			LoginFacebook.AddFloatEntry("ScaleX", 0.0011f);
			
			Database LoginTwitter = nl.CreateSubDB("LoginTwitter");
			LoginTwitter.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Tweet = nl.CreateSubDB("Tweet");
			Tweet.AddFloatEntry("ScaleX", 0.0011f);
			
			// StoreError-Notify is set with ScaleX and ScaleY both 0.5 in all eight blocks; apart
			// from DefaultLanguage it is the only nested entry whose values are the same in every
			// language.
			Database ErrorOk = nl.CreateSubDB("StoreError-Notify");
			ErrorOk.AddFloatEntry("ScaleX", 0.5f);
			ErrorOk.AddFloatEntry("ScaleY", 0.5f);
		}
		
		// Swedish
		{
			// Swedish branch under sv, filled in the same two phases as the Dutch block, strings
			// first and nested float databases after. The local names repeat those of the Dutch
			// block, which compiles only because each language has its own braces.
			Database sv = this.db.CreateSubDB ("sv");
			
			// Main Menu
			sv.AddStringEntry("Play", "Spela");
			sv.AddStringEntry("NextBall", "Nästa kula");
			
			// Difficulties, and Modes
			sv.AddStringEntry("Beginner", "Nybörjare");
			sv.AddStringEntry("Easy", "Lätt");
			sv.AddStringEntry("Medium", "Medel");
			// Difficulty labels for Swedish; as in the Dutch block the key Hard keeps its name
			// while the text is whatever the language uses.
			sv.AddStringEntry("Hard", "Svår");
			
			// Main Menu
			sv.AddStringEntry("Options", "Alternativ");
			sv.AddStringEntry("More", "Mer");
			sv.AddStringEntry("Quit", "Avsluta");
			
			// In Game Options
			sv.AddStringEntry("Music", "Musik");
			sv.AddStringEntry("Next", "Nästa");
			sv.AddStringEntry("Previous", "Föregående");
			// NoAds and PremiumButton again share one text in this block, so the two keys show the
			// same label and must be edited together.
			sv.AddStringEntry("NoAds", "Premiumfunktioner");
			
			// Instructions
			sv.AddStringEntry("Instructions", "Instruktioner");
			
			// More Menu
			sv.AddStringEntry("Moregames", "Fler spel");
			sv.AddStringEntry("Backmenu", "Tillbaka till menyn");
			sv.AddStringEntry("Menu", "Meny");
			sv.AddStringEntry("MainMenu", "Huvudmeny");
			sv.AddStringEntry("Backstyle", "Tillbaka till spelform");
			sv.AddStringEntry("Back", "Tillbaka");
			
			// Game Modes
			sv.AddStringEntry("Elimination", "Rensa bägaren");
			sv.AddStringEntry("Freestyle", "Fritt spel");
			
			// Score
			sv.AddStringEntry("Time", "Tid");
			sv.AddStringEntry("Score", "Poäng");
			sv.AddStringEntry("BestScore", "Rekord");
			sv.AddStringEntry("BestTime", "Bästa");
			
			// Game Types
			sv.AddStringEntry("SimpleBowl", "Enkel skål");
			// Unlike the Dutch block, Swedish gives Tiers and Cascade different texts, so the two
			// game types can be told apart on screen here.
			sv.AddStringEntry("Tiers", "Skikt");
			sv.AddStringEntry("Aquarium", "Akvarium");
			sv.AddStringEntry("Vases", "Vaser");
			sv.AddStringEntry("Difficulty", "Svårighetsgrad");
			sv.AddStringEntry("Cascade", "Kaskad");
			
			// Minutes
			sv.AddStringEntry("3minutes", "3 minuter");
			sv.AddStringEntry("5minutes", "5 minuter");
			sv.AddStringEntry("10minutes", "10 minuter");
			sv.AddStringEntry("15minutes", "15 minuter");
			sv.AddStringEntry("20minutes", "20 minuter");
			
			// Instructions
			sv.AddStringEntry("Instructions0", "Få kulorna att försvinna genom att matcha tre eller fler av samma färg. Kulorna dyker upp ovanför bägaren; dra och släpp dem med musen.");
			// Long and mobile forms of the first instruction paragraph; only the last words, the
			// input method, differ between the two.
			sv.AddStringEntry("Instructions0Mobile", "Få kulorna att försvinna genom att matcha tre eller fler av samma färg. Kulorna dyker upp ovanför bägaren; dra och släpp dem med ditt finger.");
			sv.AddStringEntry("Instructions01", "Men var försiktig: när du släpper taget tar gravitationen över!");
			sv.AddStringEntry("Instructions02", "Töm bägaren så fort du kan. Men slösa inga kulor: att tappa dem utanför bägaren kostar dig 10 sekunder!");
			sv.AddStringEntry("Instructions03", "Gör dig av med så många kulor som möjligt innan tiden tar slut. Att tappa kulor utanför bägaren kostar dig 10 poäng. Fler kulor hälls i om bägaren börjar bli tom.");
			sv.AddStringEntry("Instructions04", "Bara du, en bägare och oändligt antal kulor. Ingen poäng eller tid att oroa sig för.");
			sv.AddStringEntry("Instructions05", "Få så hög poäng som möjligt innan tiden tar slut. Att tappa kulor utanför bägaren kostar dig 10 sekunder!");
			sv.AddStringEntry("Instructions7", "Njut av fyra spelformer");
			// Short-line instructions for Swedish; the break points are chosen for Swedish word
			// lengths and do not line up with the Dutch ones, so each line key holds different
			// words from language to language.
			sv.AddStringEntry("Instructions1", "Få kulorna att försvinna genom att");
			sv.AddStringEntry("Instructions2", "matcha tre eller fler av samma färg.");
			sv.AddStringEntry("Instructions3", "Kulorna dyker upp ovanför bägaren;");
			sv.AddStringEntry("Instructions4", "dra och släpp dem med ditt finger.");
			sv.AddStringEntry("Instructions41", "dra och släpp med fingret eller musen.");
			sv.AddStringEntry("Instructions42", "dra och släpp dem med musen.");
			sv.AddStringEntry("Instructions4f", "");
			sv.AddStringEntry("Instructions5", "Men var försiktig: när du släpper");
			sv.AddStringEntry("Instructions6", "taget tar gravitationen över!");
			sv.AddStringEntry("Instructions8", ": Töm bägaren så fort");
			sv.AddStringEntry("Instructions9", "du kan. Men slösa inga kulor: att");
			sv.AddStringEntry("Instructions10", "tappa dem utanför bägaren kostar");
			sv.AddStringEntry("Instructions11", "dig 10 sekunder!");
			sv.AddStringEntry("Instructions12", ": Gör dig av med så");
			sv.AddStringEntry("Instructions13", "många kulor som möjligt innan");
			sv.AddStringEntry("Instructions14", "tiden tar slut. Att tappa kulor utanför");
			sv.AddStringEntry("Instructions15", "bägaren kostar dig 10 poäng. Fler");
			sv.AddStringEntry("Instructions16", "kulor hälls i om bägaren börjar bli tom.");
			sv.AddStringEntry("Instructions16f", "");
			sv.AddStringEntry("Instructions17", ": Bara du, en bägare och oändligt");
			sv.AddStringEntry("Instructions18", "antal kulor. Ingen poäng eller tid att");
			sv.AddStringEntry("Instructions19", "oroa sig för.");
			sv.AddStringEntry("Instructions20", "");
			
			// Multiple choice options
			sv.AddStringEntry("English", "English");
			sv.AddStringEntry("French", "Français");
			sv.AddStringEntry("Spanish", "Español");
			sv.AddStringEntry("Portuguese", "Portuguese");
			sv.AddStringEntry("German", "Deutsch");
			sv.AddStringEntry("Language", "Språk");
			sv.AddStringEntry("DefaultLanguage", "Systemstandard");
			
			// Game over
			sv.AddStringEntry("Congrats", "Gratulerar!");
			sv.AddStringEntry("TimesUp", "Tiden tog slut!");
			sv.AddStringEntry("Dropped", "Kulor släppta:");
			sv.AddStringEntry("Percent", "Matchningsprocent:");
			sv.AddStringEntry("Dumped", "Kulor bortkastade:");
			sv.AddStringEntry("GameTime", "Speltid");
			
			sv.AddStringEntry("Match", "Matcha");
			
			sv.AddStringEntry("Restart", "Starta om");
			
			// Swedish separators use periods for hours, minutes and thousands, so a time and a
			// grouped number both use the same character here. SecondSeparatorAlt is a period in
			// all eight blocks.
			sv.AddStringEntry("HourSeparator", ".");
			sv.AddStringEntry("MinuteSeparator",".");
			sv.AddStringEntry("SecondSeparator", "");
			sv.AddStringEntry("SecondSeparatorAlt",".");
			sv.AddStringEntry("ThousandSeparator",".");
			
			sv.AddStringEntry("Cascades", "Kombinationer:");
			sv.AddStringEntry("SoundFX","Ljudeffekter");
			sv.AddStringEntry("UseLaser","Använd laserpekare");
			sv.AddStringEntry("UseNextMarble","Visa nästa kula");
			sv.AddStringEntry("UseTouch","Använd pekskärm");
			sv.AddStringEntry("ReturnGame","Återvänd");
			sv.AddStringEntry("ChooseLanguage","Välj språk");
			
			// Social networking
			sv.AddStringEntry("LoginTwitter","Logga in");
			sv.AddStringEntry("Tweet","Twittra");
			sv.AddStringEntry("PostFacebook","Posta");
			sv.AddStringEntry("LoginFacebook","Logga in");
			sv.AddStringEntry("TryLater","Försök igen senare");
			sv.AddStringEntry("FacebookError","Kunde inte ansluta till Facebook");
			sv.AddStringEntry("TwitterError","Kunde inte ansluta till Twitter");
			sv.AddStringEntry("StoreError","Kunde inte ansluta till butiken");
			// The Facebook success message splits its words differently from the Dutch one, but
			// still across the two keys FacebookSuccess1 and FacebookSuccess2.
			sv.AddStringEntry("FacebookSuccess1","Meddelandet postades på");
			sv.AddStringEntry("FacebookSuccess2","Facebook");
			sv.AddStringEntry("TwitterSuccess1","Meddelandet twittrades");
			sv.AddStringEntry("TwitterSuccess2","");
			sv.AddStringEntry("Review1","Vill du betygsätta");
			sv.AddStringEntry("Review2","Jar of Marbles?");
			sv.AddStringEntry("Yes","Ja");
			sv.AddStringEntry("No","Nej");
			sv.AddStringEntry("Remind","Påminn mig senare");
			sv.AddStringEntry("RateURLFree","http://itunes.apple.com/us/app/id535303811");
			sv.AddStringEntry("RateURLFull","http://itunes.apple.com/us/app/id535306835");
			sv.AddStringEntry("ScreenResolution","Skärmupplösning");
			sv.AddStringEntry("Resolution","Upplösning");
			sv.AddStringEntry("Fullscreen","Helskärm");
			sv.AddStringEntry("GBDURL","http://itunes.apple.com/us/app/id392304148");
			sv.AddStringEntry("GBDURLIPAD","http://itunes.apple.com/us/app/id392290072");
			
			sv.AddStringEntry("DidYouKnow","Visste du?");
			sv.AddStringEntry("TipTurnOffAds","Stäng av reklam genom att uppgradera");
			sv.AddStringEntry("TipTurnOffAds2","till premiumversionen");
			sv.AddStringEntry("TipLaser","Tryck och håll in för att visa");
			sv.AddStringEntry("TipLaser2","laserpekaren");
			sv.AddStringEntry("TipMultiplier","Kombinerade matchningar ökar din");
			sv.AddStringEntry("TipMultiplier2","poängmultiplikator");
			sv.AddStringEntry("TipLaserUnhide","Använd laserpekaren för att");
			sv.AddStringEntry("TipLaserUnhide2","visa dolda kulor");
			sv.AddStringEntry("Finished","Färdig");
			
			sv.AddStringEntry("BestTimeText","%name% spelade Jar of Marbles på en %device% och slog rekordtiden på %level%-banan på svårighetsgraden %difficulty%. Den nya rekordtiden är %time%.");
			// In TieTimeText %time% comes before %level%, the reverse of the Dutch order, and
			// %level% is joined to the following word by a hyphen with no space. Token replacement
			// therefore has to match the token text itself and cannot rely on spaces around it.
			sv.AddStringEntry("TieTimeText","%name% spelade Jar of Marbles på en %device% och tangerade rekordtiden %time% på %level%-banan på svårighetsgraden %difficulty%.");
			sv.AddStringEntry("TimeText","%name% spelade en omgång Jar of Marbles på svårighetsgraden %difficulty%, banan %level% och slutade på tiden %time%.");
			sv.AddStringEntry("BestScoreText","%name% spelade Jar of Marbles på en %device% och satte rekordpoängen %score% på %level%-banan på svårighetsgraden %difficulty%.");
			sv.AddStringEntry("TieScoreText","%name% spelade Jar of Marbles på en %device% och tangerade rekordpoängen %score% på %level%-banan på svårighetsgraden %difficulty%.");
			sv.AddStringEntry("ScoreText","%name% spelade en omgång Jar of Marbles på svårighetsgraden %difficulty%, banan %level% och fick %score% poäng.");
			
			sv.AddStringEntry("ScreenShots", "Skärmbilder");
			
			sv.AddStringEntry("GBD", "The Great Ball Drop är ett fysikbaserat pusselspel. Rita en väg för att vägleda kulan till korgen. Plocka upp föremål och tävla mot klockan för att tjäna poäng. Utmana dig själv att vinna de bästa priserna på 43 banor. Finns nu på App Store och Android Marketplace.");
			
			// premium stuff
			sv.AddStringEntry("PremiumUpgrade","Uppgradera till premium");
			sv.AddStringEntry("PremiumText","Gratisversionen av Jar of Marbles sponsras av reklam. Du kan stänga av reklam om du uppgraderar till premium. Du får ett större spelområde och kan:");
			sv.AddStringEntry("Premium1","Gratisversionen av Jar of Marbles sponsras av reklam.");
			sv.AddStringEntry("Premium2","Du kan stänga av reklam om du uppgraderar till premium.");
			sv.AddStringEntry("Premium3","Skräddarsy kulor och bakgrunder");
			sv.AddStringEntry("Premium4","Spela med fyra nya bägartyper");
			sv.AddStringEntry("Premium5","Använda uppgraderingen på alla dina enheter");
			sv.AddStringEntry("Premium6","Att uppgradera är snabbt och enkelt");
			sv.AddStringEntry("PremiumButton","Premiumfunktioner");
			sv.AddStringEntry("BuyNow","Uppgradera nu");
			sv.AddStringEntry("Customize","Skräddarsy");
			sv.AddStringEntry("ChangeBackground","Bakgrunder");
			sv.AddStringEntry("ChangeMarbles","Kulor");
			sv.AddStringEntry("BambooDay","Zen-trädgård, dag");
			sv.AddStringEntry("BambooNight","Zen-trädgård, natt");
			sv.AddStringEntry("Mason","Har du sylt?");
			sv.AddStringEntry("Ming","Ming");
			sv.AddStringEntry("Gumballs","Tuggummi");
			sv.AddStringEntry("Wine","Vin");
			
			sv.AddStringEntry("NoStore","Kan inte kontakta App Store");
			sv.AddStringEntry("PurchaseCancelled","Inköpet avbröts");
			sv.AddStringEntry("PercentSymbol", "%");
			
			// As in the Dutch and German blocks, NumTrivia is a string entry here; it still
			// matches the fifteen trivia pairs that follow.
			sv.AddStringEntry("NumTrivia","15");
			sv.AddStringEntry("MacStore","Även tillgängligt på Mac Store");
			
			// Marble Trivia and Jar Trivia
			sv.AddStringEntry("Trivia1Title","Kulfakta");
			sv.AddStringEntry("Trivia1","Kulor gjorda av halvädelsten hittades i ett egyptiskt barns kammare från år 3 000 f. Kr.");
			sv.AddStringEntry("Trivia2Title","Kulfakta");
			sv.AddStringEntry("Trivia2","De första massproducerade leksakerna var lerkulor från 1880. När de var som störst producerades fler än 1 miljon per dag.");
			sv.AddStringEntry("Trivia3Title","Kulfakta");
			sv.AddStringEntry("Trivia3","Det sägs att kejsare Augustus spelade kula med moriska pojkar i sin ungdom.");
			sv.AddStringEntry("Trivia4Title","Kulfakta");
			sv.AddStringEntry("Trivia4","I England brukade kulor kallas för 'bowls' eller 'knickers'.");
			sv.AddStringEntry("Trivia5Title","Kulfakta");
			sv.AddStringEntry("Trivia5","En kemist från länge sedan vid namn Arnold Fielder är ansvarig för de levande färgerna i Arko Agate-kulorna.");
			sv.AddStringEntry("Trivia6Title","Kulfakta");
			sv.AddStringEntry("Trivia6","Vissa kulor lyser under svart ljus för att de innehåller uranium. Kulsamlare kallar dem för 'flourescenter'.");
			sv.AddStringEntry("Trivia7Title","Kulfakta");
			sv.AddStringEntry("Trivia7","I norra Indien kallas både själva spelkulorna och spelet som spelas med dem för 'Krunche'.");
			sv.AddStringEntry("Trivia8Title","Kulfakta");
			sv.AddStringEntry("Trivia8","Stenkulor som kallas för 'Benningtons' tros ha kommit från Bennington VT, men kommer faktiskt från Tyskland.");
			sv.AddStringEntry("Trivia9Title","Kulfakta");
			sv.AddStringEntry("Trivia9","År 1925 kostade kulor producerade av Arko Agate 5 öre styck.");
			sv.AddStringEntry("Trivia10Title","Kulfakta");
			sv.AddStringEntry("Trivia10","Alla kulor är sfäriska men inte alla sfärer är kulor. Kulor är i snitt mindre än 8 cm och säljs som leksaker.");
			sv.AddStringEntry("Trivia11Title","Kulfakta");
			sv.AddStringEntry("Trivia11","De flesta samlare kallar kulor för 'mibs' efter det latinska ordet för kula.");
			// The second trivia group starts at Trivia12 with its own title, continuing the same
			// numbering as the first group.
			sv.AddStringEntry("Trivia12Title","Bägarfakta");
			sv.AddStringEntry("Trivia12","Glasskålar dök upp runt år 7 000 f. Kr., gjorda av naturligt glas som obsidian, onyx eller kristallagat.");
			sv.AddStringEntry("Trivia13Title","Bägarfakta");
			sv.AddStringEntry("Trivia13","Den första amerikanska glassmältugnen byggdes i början på 1600-talet i Jamestown-kolonin.");
			sv.AddStringEntry("Trivia14Title","Bägarfakta");
			sv.AddStringEntry("Trivia14","Den automatiska glasblåsarmaskinen byggdes år 1903. I dag kan en modern maskin producera 1 miljon flaskor per dag.");
			sv.AddStringEntry("Trivia15Title","Bägarfakta");
			sv.AddStringEntry("Trivia15","Glasblåsning för att skapa bägare, flaskor och skålar dateras till år 1 f. Kr., Syrien.");
			
			// Additional Game times to match iOS version
			sv.AddStringEntry("2minutes", "2 minuter");
			sv.AddStringEntry("4minutes", "4 minuter");
			// As in every block, 12minutes and 35minutes show 8 and 20 minutes.
			sv.AddStringEntry("12minutes", "8 minuter");
			sv.AddStringEntry("35minutes", "20 minuter");
			
			//Race
			sv.AddStringEntry("Race","Tävla mot klockan");
			
			// Timed
			sv.AddStringEntry("Timed","Bestämd tid");
			
			// Stuff
			sv.AddStringEntry("TryAgain", "Försök igen");
			sv.AddStringEntry("Remaining", "Återstående kulor");
			sv.AddStringEntry("NextJar","Nästa bägare");
			sv.AddStringEntry("PrevJar","Föregående bägare");
			sv.AddStringEntry("DropSpeed","Fallhastighet");
			
			sv.AddStringEntry("Instructions25","");
			
			sv.AddStringEntry("BestTimeRace","Bästa återstående tid");
			sv.AddStringEntry("GameTimeRace","Återstående tid");
			sv.AddStringEntry("DropStart","Släpp en kula för att börja");
			
			// Pause Menu
			sv.AddStringEntry("Pause","Spelet är pausat");
			sv.AddStringEntry("Resume","Återgå");
			// NewResolution and CurrentResolution are added in the opposite order to the Dutch
			// block; each is still found under its own key.
			sv.AddStringEntry("NewResolution","ny upplösningen");
			sv.AddStringEntry("CurrentResolution","aktuella upplösningen");
			
			// Options
			sv.AddStringEntry("Average","Medelvärdet");
			sv.AddStringEntry("Ambience","Ambience");
			sv.AddStringEntry("BestAverage","* Bästa/Medelvärdet");
			sv.AddStringEntry("Leaderboards","Poäng");
			
			sv.AddStringEntry("Awesome","Grymt");
			sv.AddStringEntry("Amazing","Fantastisk");
			// Amazing and Fantastic share one word in Swedish, so these two praise keys look
			// identical on screen in this language.
			sv.AddStringEntry("Fantastic","Fantastisk");
			sv.AddStringEntry("Incredible","Otrolig");
			sv.AddStringEntry("Unbelievable","Fenomenal");
			sv.AddStringEntry("Excellent","Utmärkt");
			sv.AddStringEntry("RestorePurchase","REDAN KÖPT");
			sv.AddStringEntry("BuyLater","Senare");
			
			// Ask a friend
			sv.AddStringEntry("TellFriend","Berätta för en vän");
			sv.AddStringEntry("TellFriendSubject","Testa Jar of Marbles");
			sv.AddStringEntry("TellFriendBody1","Hej!");
			sv.AddStringEntry("TellFriendBody2","Jag har precis spelat Jar of Marbles och tycker att du borde testa det. Det är ett sök och finn-äventyr från DalriVel!");
			sv.AddStringEntry("TellFriendBody3","Följ länken och skaffa spelet till iPad, iPhone eller iPod touch!");
			sv.AddStringEntry("TellFriendLinkFree","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfree&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles%2Fid535303811%3Fmt%3D8");
			sv.AddStringEntry("TellFriendLinkFull","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfull&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles-full%2Fid535306835%3Fmt%3D8");
			
			// Options menu
			sv.AddStringEntry("About","Om");
			sv.AddStringEntry("Support","Support");
			sv.AddStringEntry("PrivacyPolicy","Sekretesspolicy");
			sv.AddStringEntry("TermsOfUse","Användarvillkor");
			
			// Rating menu
			sv.AddStringEntry("RateNow","Ge betyg nu!");
			sv.AddStringEntry("Rate1","Har du kul med Jar of Marbles? ");
			sv.AddStringEntry("Rate2","Dela med dig och betygsätt nu.");
			sv.AddStringEntry("FreeGames","Gratis Spel");
			sv.AddStringEntry("PleaseWait","Vänta...");
			sv.AddStringEntry("Features","Spelfunktioner");
			
			// Item stuff
			Database Features = sv.CreateSubDB("Features");
			// Features is 0.5 for both axes here, the same as in the English block and the largest
			// Features value of the eight.
			Features.AddFloatEntry("ScaleX", 0.5f);
			Features.AddFloatEntry("ScaleY", 0.5f);
			
			Database buy2 = sv.CreateSubDB("RestorePurchase");
			buy2.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Later = sv.CreateSubDB("BuyLater");
			Later.AddFloatEntry("ScaleX", 0.0011f);
			
			Database MainMenuPrompt = sv.CreateSubDB("MainMenu-RatePrompt");
			MainMenuPrompt.AddFloatEntry("ScaleX", 0.00145f);
			
			//options
			Database About = sv.CreateSubDB("About-Options");
			About.AddFloatEntry("X", -1.96f);
			
			Database OptionsMenu = sv.CreateSubDB("MainMenu-Options");
			// MainMenu-Options is 0.00145 here, against 0.001 in the Dutch block, so the
			// options-screen main-menu label is drawn larger in Swedish.
			OptionsMenu.AddFloatEntry("ScaleX", 0.00145f);
			
			Database BackStyle = sv.CreateSubDB("BackStyle-MainMenu");
			// BackStyle-MainMenu appears only in this block, at 0.00075.
			BackStyle.AddFloatEntry("ScaleX", 0.00075f);
			
			Database RaceInGame = sv.CreateSubDB("Race-InGame");
			RaceInGame.AddFloatEntry("ScaleX", 0.0004f);
			
			Database Difficulty = sv.CreateSubDB("Difficulty");
			// The Difficulty, GameMode and GameTime trio is 0.4 here, the same as in the
			// Portuguese block.
			Difficulty.AddFloatEntry("ScaleX", 0.4f);
			
			Database GameMode = sv.CreateSubDB("GameMode");
			GameMode.AddFloatEntry("ScaleX", 0.4f);
			
			Database GameTime = sv.CreateSubDB("GameTime");
			GameTime.AddFloatEntry("ScaleX", 0.4f);
			
			Database Facebook = sv.CreateSubDB("Facebook");
			// Facebook is 0.001 here while LoginFacebook, LoginTwitter and Tweet below take
			// 0.0011, so the four social entries are not uniform in this block.
			Facebook.AddFloatEntry("ScaleX", 0.001f);
			
			Database MainMenu = sv.CreateSubDB("MainMenu");
			MainMenu.AddFloatEntry("ScaleX", 0.001f);
			
			Database NextJar = sv.CreateSubDB("NextJar");
			NextJar.AddFloatEntry("ScaleX", 0.001f);
			
			Database PrevJar = sv.CreateSubDB("PrevJar");
			PrevJar.AddFloatEntry("ScaleX", 0.001f);
			
			Database Next = sv.CreateSubDB("Next");
			Next.AddFloatEntry("ScaleX", 0.001f);
			
			Database Previous = sv.CreateSubDB("Previous");
			Previous.AddFloatEntry("ScaleX", 0.001f);
			
			Database Restart = sv.CreateSubDB("Restart");
			Restart.AddFloatEntry("ScaleX", 0.001f);
			
			Database UnPauseGameOkay = sv.CreateSubDB("ReturnGame");
			UnPauseGameOkay.AddFloatEntry("ScaleX", 0.001f);
			
			Database Customize = sv.CreateSubDB("Customize");
			Customize.AddFloatEntry("ScaleX", 0.001f);
			
			// Premium
			Database buy = sv.CreateSubDB("BuyNow");
			buy.AddFloatEntry("ScaleX", 0.0011f);
			
			Database No = sv.CreateSubDB("No");
			No.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Yes = sv.CreateSubDB("Yes");
			Yes.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Remind = sv.CreateSubDB("Remind");
			Remind.AddFloatEntry("ScaleX", 0.0011f);
			
			Database DefaultLang = sv.CreateSubDB("DefaultLanguage");
			DefaultLang.AddFloatEntry("ScaleX",0.0009f);
			
			Database PremBut = sv.CreateSubDB("PremiumButton");
			// PremiumButton gets 0.00073, the same value as in the German block; the Spanish block
			// uses 0.0007 and the Dutch block sets none.
			PremBut.AddFloatEntry("ScaleX",0.00073f);
			
			// Facebook and twitter login/post
			Database LoginFacebook = sv.CreateSubDB("LoginFacebook");
			LoginFacebook.AddFloatEntry("ScaleX", 0.0011f);
			
			Database LoginTwitter = sv.CreateSubDB("LoginTwitter");
			LoginTwitter.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Tweet = sv.CreateSubDB("Tweet");
			Tweet.AddFloatEntry("ScaleX", 0.0011f);
			
			Database ErrorOk = sv.CreateSubDB("StoreError-Notify");
			ErrorOk.AddFloatEntry("ScaleX", 0.5f);
			ErrorOk.AddFloatEntry("ScaleY", 0.5f);
		}
		
		// Portuguese
		{
			// Portuguese branch under pt. This block adds no Back key, no Instructions4 or
			// Instructions8 to 20, and no English, French, Spanish, Portuguese or German names, so
			// those keys have no Portuguese text in this tree.
			Database pt = this.db.CreateSubDB ("pt");
			
			// NumTrivia is added first and as an int, 15, unlike the string form used in the
			// Dutch, Swedish and German blocks; the count agrees with Trivia1 to Trivia15 below.
			pt.AddIntEntry("NumTrivia", 15);
			
			// Main Menu
			pt.AddStringEntry("Play", "Jogar");
			pt.AddStringEntry("NextBall", "Próxima bolinha");
			
			// Difficulties, and Modes
			pt.AddStringEntry("Beginner", "Principiante");
			pt.AddStringEntry("Easy", "Fácil");
			pt.AddStringEntry("Medium", "Médio");
			pt.AddStringEntry("Hard", "Difícil");
			
			// Main Menu
			pt.AddStringEntry("Options", "Opções");
			pt.AddStringEntry("More", "Mais");
			pt.AddStringEntry("Quit", "Sair");
			
			// In Game Options
			pt.AddStringEntry("Music", "Música");
			pt.AddStringEntry("Next", "Próximo");
			pt.AddStringEntry("Previous", "Anterior");
			pt.AddStringEntry("NoAds", "Recursos Premium");
			
			// Instructions
			pt.AddStringEntry("Instructions", "Instruções ");
			
			// More Menu
			pt.AddStringEntry("Moregames", "Mais jogos");
			pt.AddStringEntry("Backmenu", "Voltar ao menu ");
			pt.AddStringEntry("Menu", "Menu");
			pt.AddStringEntry("MainMenu", "Menu principal");
			pt.AddStringEntry("Backstyle", "Voltar para o estilo");
			
			// Game Modes
			pt.AddStringEntry("Elimination", "Limpar a vasilha");
			pt.AddStringEntry("Freestyle", "Jogo livre");
			
			// Score
			pt.AddStringEntry("Time", "Tempo");
			pt.AddStringEntry("Score", "Pontuação");
			pt.AddStringEntry("BestScore", "Melhor pontuação");
			pt.AddStringEntry("BestTime", "Melhor");
			
			// Game Types
			pt.AddStringEntry("SimpleBowl", "Tigela rasa");
			pt.AddStringEntry("Tiers", "Níveis");
			pt.AddStringEntry("Aquarium", "Aquário");
			// Gumballs is added among the game types here rather than with the customization names
			// further down, which has no effect on its key.
			pt.AddStringEntry("Gumballs", "Chiclete");
			pt.AddStringEntry("Vases", "Vasos");
			pt.AddStringEntry("Difficulty", "Dificuldade");
			pt.AddStringEntry("Cascade", "Cascatas");
			
			// Minutes
			pt.AddStringEntry("3minutes", "3 minutos");
			pt.AddStringEntry("5minutes", "5 minutos");
			pt.AddStringEntry("10minutes", "10 minutos");
			pt.AddStringEntry("15minutes", "15 minutos");
			pt.AddStringEntry("20minutes", "20 minutos");
			
			// Instructions
			pt.AddStringEntry("Instructions0", "Faça as bolinhas desaparecerem, combinando três ou mais da mesma cor. As bolinhas aparecem acima da vasilha. Arraste e solte-as com o mouse.");
			pt.AddStringEntry("Instructions0Mobile", "Faça as bolinhas desaparecerem, combinando três ou mais da mesma cor. As bolinhas aparecem acima da vasilha. Arraste e solte-as com o dedo.");
			pt.AddStringEntry("Instructions01", "Mas tome cuidado: a gravidade entra em ação quando você as solta!");
			pt.AddStringEntry("Instructions02", "esvazie a vasilha o mais rápido que puder. Mas não desperdice nenhuma bolinha: derrubar bolinhas fora da vasilha custa 10 segundos!");
			pt.AddStringEntry("Instructions03", "elimine o máximo de bolinhas que conseguir antes do tempo esgotar. Derrubar bolinhas fora da vasilha faz perder 10 pontos. Mais bolinhas aparecerão se a vasilha esvaziar.");
			pt.AddStringEntry("Instructions04", "somente você, uma vasilha e um suprimento infinito de bolinhas. Sem pontuação ou tempo para se preocupar.");
			pt.AddStringEntry("Instructions05", "consiga a maior pontuação antes do tempo esgotar. Derrubar bolinhas para fora da vasilha faz perder 10 segundos!");
			pt.AddStringEntry("Instructions7", "Curta quatro estilos de jogo");
			pt.AddStringEntry("Instructions1", "Faça as bolinhas desaparecerem, combinando");
			pt.AddStringEntry("Instructions2", "três ou mais da mesma cor.");
			// Instructions3 ends mid-sentence and continues in 41 or 42, the same pattern as the
			// other blocks, but this block adds no plain Instructions4 for the finger-only ending.
			pt.AddStringEntry("Instructions3", "As bolinhas aparecem acima da vasilha. Arraste e");
			pt.AddStringEntry("Instructions41", "solte-as com o dedo ou o mouse.");
			pt.AddStringEntry("Instructions42", "solte-as com o mouse.");
			pt.AddStringEntry("Instructions4f", "");
			pt.AddStringEntry("Instructions5", "Mas tome cuidado: a gravidade entra em ação quando");
			pt.AddStringEntry("Instructions6", "você as solta!");
			
			// Multiple choice options
			pt.AddStringEntry("Language", "Idiomas");
			pt.AddStringEntry("DefaultLanguage", "Padrão do sistema");
			
			// Game over
			pt.AddStringEntry("Congrats", "Parabéns!");
			pt.AddStringEntry("TimesUp", "O tempo acabou!");
			pt.AddStringEntry("Dropped", "Bolinhas caídas:");
			pt.AddStringEntry("Percent", "Porcentagem de Combo:");
			pt.AddStringEntry("Dumped", "Bolinhas retiradas:");
			pt.AddStringEntry("GameTime", "Tempo de jogo");
			
			pt.AddStringEntry("Match", "Combo");
			
			pt.AddStringEntry("Restart", "Reiniciar");
			
			pt.AddStringEntry("HourSeparator", ":");
			pt.AddStringEntry("MinuteSeparator",":");
			pt.AddStringEntry("SecondSeparator", "");
			pt.AddStringEntry("SecondSeparatorAlt",".");
			pt.AddStringEntry("ThousandSeparator",",");
			
			pt.AddStringEntry("Cascades", "Cascatas:");
			pt.AddStringEntry("SoundFX","Efeitos sonoros");
			pt.AddStringEntry("UseLaser","Usar ponteiro laser");
			pt.AddStringEntry("UseNextMarble","Exibir próxima bolinha");
			pt.AddStringEntry("UseTouch","Usar visor de toque");
			pt.AddStringEntry("ReturnGame","Voltar ao jogo");
			pt.AddStringEntry("ChooseLanguage","Escolher idioma");
			
			// Social networking
			pt.AddStringEntry("LoginTwitter","Entrar");
			pt.AddStringEntry("Tweet","Tuitar");
			pt.AddStringEntry("PostFacebook","Postar");
			pt.AddStringEntry("LoginFacebook","Entrar");
			pt.AddStringEntry("TryLater","Tente novamente mais tarde");
			pt.AddStringEntry("FacebookError","Não foi possível conectar-se ao Facebook");
			pt.AddStringEntry("TwitterError","Não foi possível conectar-se ao Twitter");
			pt.AddStringEntry("StoreError","Não foi possível conectar-se com a loja");
			pt.AddStringEntry("FacebookSuccess1","Postagem realizada no");
			pt.AddStringEntry("FacebookSuccess2","Facebook");
			pt.AddStringEntry("TwitterSuccess1","Tuitado com êxito");
			pt.AddStringEntry("TwitterSuccess2","");
			pt.AddStringEntry("Review1","Quer avaliar");
			pt.AddStringEntry("Review2","Jar of Marbles?");
			pt.AddStringEntry("Yes","Sim, eu quero");
			pt.AddStringEntry("No","Não, obrigado");
			pt.AddStringEntry("Remind","Avisar mais tarde");
			pt.AddStringEntry("RateURLFree","http://itunes.apple.com/us/app/id535303811");
			pt.AddStringEntry("RateURLFull","http://itunes.apple.com/us/app/id535306835");
			pt.AddStringEntry("ScreenResolution","Resolução da tela");
			pt.AddStringEntry("Resolution","Resolução");
			// NewResolution and CurrentResolution are grouped with the screen settings in this
			// block rather than under the pause menu.
			pt.AddStringEntry("NewResolution","Nova Resolução");
			pt.AddStringEntry("CurrentResolution","Resolução Atual");
			pt.AddStringEntry("Fullscreen","Tela cheia");
			pt.AddStringEntry("GBDURL","http://itunes.apple.com/us/app/id392304148");
			pt.AddStringEntry("GBDURLIPAD","http://itunes.apple.com/us/app/id392290072");
			pt.AddStringEntry("Finished","Concluído");
			
			pt.AddStringEntry("BestTimeText","%name% jogou Jar of Marbles em um %device% e obteve o melhor tempo jogando no nível %level% em dificuldade %difficulty%. Agora o melhor tempo é %time%");
			pt.AddStringEntry("TieTimeText","%name% jogou Jar of Marbles em um %device% e conseguiu o tempo mais rápido jogando no nível %level% em dificuldade %difficulty% com tempo de %time%");
			// TimeText has no %device% and ScoreText carries %time% as well as %score%, so which
			// tokens a template contains varies by template and by language.
			pt.AddStringEntry("TimeText","%name% jogou uma partida de Jar of Marbles %difficulty% no nível %level% em %time%");
			pt.AddStringEntry("BestScoreText","%name% jogou Jar of Marbles em um %device% e conseguiu a nova melhor pontuação de %score% no nível %level% de jogo %difficulty%.");
			pt.AddStringEntry("TieScoreText","%name% jogou Jar of Marbles em um %device% e conseguiu a pontuação mais alta de %score% no nível %level% do jogo %difficulty%.");
			// ScoreText here needs both a time and a score value, so the share code must supply
			// %time% even for score-based results.
			pt.AddStringEntry("ScoreText","%name% jogou uma partida %difficulty% de Jar of Marbles no nível %level% em %time% e fez %score% pontos.");
			
			pt.AddStringEntry("ScreenShots", "Capturas de tela");
			
			pt.AddStringEntry("GBD", "The Great Ball Drop é um quebra-cabeça baseado em física Desenhe um caminho para guiar a bola até a cesta. Pegue fichas e corra contra o relógio para aumentar a pontuação. Entre no desafio para ganhar os melhores prêmios em 43 níveis de jogo Disponível agora na App Store e no Android Marketplace.");
			
			// premium stuff
			pt.AddStringEntry("PremiumUpgrade","Atualizar para Premium");
			pt.AddStringEntry("PremiumText","Esta versão gratuita do Jar of Marbles é patrocinada com anúncios, mas você pode desativar os anúncios ao obter a versão premium. Você terá uma área de jogo maior e também poderá:");
			pt.AddStringEntry("Premium1","Esta versão gratuita do Jar of Marbles é patrocinada com anúncios,");
			pt.AddStringEntry("Premium2","mas você pode desativar os anúncios ao obter a versão premium.");
			pt.AddStringEntry("Premium3","Personalizar bolinhas e fundos");
			pt.AddStringEntry("Premium4","Jogar com mais quatro tipos de vasilhas");
			pt.AddStringEntry("Premium5","Utilizar esta atualização em todos os seus aparelhos");
			pt.AddStringEntry("Premium6","A atualização é imediata e sem interrupção");
			pt.AddStringEntry("PremiumButton","Recursos Premium");
			pt.AddStringEntry("BuyNow","Atualizar agora");
			pt.AddStringEntry("Customize","Personalizar");
			pt.AddStringEntry("ChangeBackground","Cenários");
			pt.AddStringEntry("ChangeMarbles","Tipo");
			pt.AddStringEntry("Mason","Geléia");
			pt.AddStringEntry("Wine","Vinho");
			
			// MacStore and the trivia below follow the premium entries; Portuguese gives this
			// block no NoStore or PurchaseCancelled strings.
			pt.AddStringEntry("MacStore","Disponível também na Mac Store");
			
			// Marble Trivia and Jar Trivia
			pt.AddStringEntry("Trivia1Title","Curiosidades sobre bolas de gude");
			pt.AddStringEntry("Trivia1","Bolas de gude feitas de pedras semipreciosas foram encontradas no túmulo de uma criança egípcia em 3.000 A.C.");
			pt.AddStringEntry("Trivia2Title","Curiosidades sobre bolas de gude");
			pt.AddStringEntry("Trivia2","O primeiro brinquedo produzido em massa foram bolinhas de argila, em 1880 No auge da produção, mais de 1 milhão eram feitas em um dia.");
			pt.AddStringEntry("Trivia3Title","Curiosidades sobre bolas de gude");
			pt.AddStringEntry("Trivia3","Há relatos de que o Imperador Augusto em sua juventude brincava de bolinha de gude com os meninos mouros");
			pt.AddStringEntry("Trivia4Title","Curiosidades sobre bolas de gude");
			pt.AddStringEntry("Trivia4","Na Inglaterra, antes das bolas de gude se chamarem 'marbles', elas eram conhecidas como 'bowls' ou 'knickers'");
			pt.AddStringEntry("Trivia5Title","Curiosidades sobre bolas de gude");
			pt.AddStringEntry("Trivia5","Um farmacêutico de antigamente chamado Arnold Fielder é responsável pelas combinações de cores vivas, consagradas nas bolinhas de gude Arko Agate");
			pt.AddStringEntry("Trivia6Title","Curiosidades sobre bolas de gude");
			pt.AddStringEntry("Trivia6","Algumas bolas de gude são fluorescentes sob luz negra devido à adição de urânio. Os colecionadores de bolinhas de gude as chamam de 'fluorescentes'");
			pt.AddStringEntry("Trivia7Title","Curiosidades sobre bolas de gude");
			pt.AddStringEntry("Trivia7","No Norte da Índia o termo 'Krunche' é usado para se referir ao jogo de bolinhas de gude e às próprias bolinhas.");
			pt.AddStringEntry("Trivia8Title","Curiosidades sobre bolas de gude");
			pt.AddStringEntry("Trivia8","Dizem que as bolas de gude de cerâmica chamadas de 'Benningtons' são feitas em Bennington, VT, mas na verdade são importadas da Alemanha.");
			pt.AddStringEntry("Trivia9Title","Curiosidades sobre bolas de gude");
			pt.AddStringEntry("Trivia9","Em 1925, bolas de gude produzidas pela Arko Agate Company custavam um centavo de Libra cada.");
			pt.AddStringEntry("Trivia10Title","Curiosidades sobre bolas de gude");
			pt.AddStringEntry("Trivia10","Todas as bolas de gude são esféricas, mas nem todas as esferas são bolas de gude. Bolinhas de gude geralmente têm menos de 7,5 cm e são vendidas como um 'brinquedo'");
			pt.AddStringEntry("Trivia11Title","Curiosidades sobre bolas de gude");
			pt.AddStringEntry("Trivia11","A maioria dos colecionadores chama as bolas de gude de 'mibs', da palavra em Latim para 'marbles' (bolas de gude em inglês)");
			pt.AddStringEntry("Trivia12Title","Curiosidades sobre vasilhas");
			pt.AddStringEntry("Trivia12","As vasilhas de vidro surgiram aproximadamente em 7.000 A.C., feitas de vidro natural, como obsidiana, ônix ou ágata. ");
			pt.AddStringEntry("Trivia13Title","Curiosidades sobre vasilhas");
			pt.AddStringEntry("Trivia13","A primeira fornalha de fundição de vidro americana foi construída no início dos anos 1600 na colônia de Jamestown");
			pt.AddStringEntry("Trivia14Title","Curiosidades sobre vasilhas");
			pt.AddStringEntry("Trivia14"," A máquina automática para fazer garrafas de vidro foi criada em 1903. Hoje, uma máquina moderna pode produzir 1 milhão de garrafas por dia");
			pt.AddStringEntry("Trivia15Title","Curiosidades sobre vasilhas");
			pt.AddStringEntry("Trivia15","A fabricação de vasilhas, garrafas e tigelas por sopro de vidro originou-se em 1 A.C. na Síria.");
			
			// Additional Game times to match iOS version
			pt.AddStringEntry("2minutes", "2 minutos");
			pt.AddStringEntry("4minutes", "4 minutos");
			pt.AddStringEntry("12minutes", "8 minutos");
			pt.AddStringEntry("35minutes", "20 minutos");
			
			//Race
			pt.AddStringEntry("Race","Contra o relógio");
			
			// Timed
			pt.AddStringEntry("Timed","Tempo fixo");
			
			// Stuff
			pt.AddStringEntry("TryAgain", "Tente novamente");
			pt.AddStringEntry("Remaining", "Bolinhas restantes");
			pt.AddStringEntry("NextJar","Próxima vasilha");
			pt.AddStringEntry("PrevJar","Vasilha anterior");
			pt.AddStringEntry("DropSpeed","Velocidade da queda da bola");
			
			pt.AddStringEntry("Instructions25","");
			
			pt.AddStringEntry("BestTimeRace","Melhor tempo restante");
			pt.AddStringEntry("GameTimeRace","Tempo restante");
			pt.AddStringEntry("DropStart","Jogue uma bolinha para começar");
			
			// Pause Menu
			pt.AddStringEntry("Pause","Jogo pausado");
			pt.AddStringEntry("Resume","Continuar");
			
			// Options
			pt.AddStringEntry("Average","Média");
			pt.AddStringEntry("Ambience","Ambience");
			pt.AddStringEntry("BestAverage","* Melhor/Média");
			pt.AddStringEntry("Leaderboards","Pontuação");
			
			pt.AddStringEntry("Awesome","Terrível");
			pt.AddStringEntry("Amazing","Surpreendente");
			pt.AddStringEntry("Fantastic","Fantástico");
			pt.AddStringEntry("Incredible","Incrível");
			pt.AddStringEntry("Unbelievable","Inacreditável");
			pt.AddStringEntry("Excellent","Excelente");
			pt.AddStringEntry("RestorePurchase","JÁ ADQUIRIDO");
			pt.AddStringEntry("BuyLater","EM BREVE");
			
			// Ask a friend
			pt.AddStringEntry("TellFriend","Recomende a um amigo");
			pt.AddStringEntry("TellFriendSubject","Verifique Jar of Marbles");
			pt.AddStringEntry("TellFriendBody1","Oi!");
			pt.AddStringEntry("TellFriendBody2","Acabei de jogar Jar of Marbles e acho que você também vai curtir. É um jogo de fliperama divertido da DalriVel!");
			pt.AddStringEntry("TellFriendBody3","Clique no link para baixá-lo para o seu iPad, iPhone ou iPod touch!");
			pt.AddStringEntry("TellFriendLinkFree","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfree&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles%2Fid535303811%3Fmt%3D8");
			pt.AddStringEntry("TellFriendLinkFull","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfull&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles-full%2Fid535306835%3Fmt%3D8");
			
			// Options menu
			pt.AddStringEntry("About","Sobre");
			pt.AddStringEntry("Support","Suporte técnico");
			pt.AddStringEntry("PrivacyPolicy","Política de Privacidade");
			pt.AddStringEntry("TermsOfUse","Termos de Uso");
			
			// Rating menu
			pt.AddStringEntry("RateNow","Avaliar agora!");
			pt.AddStringEntry("Rate1","Tá gostando de Jar of Marbles ?");
			pt.AddStringEntry("Rate2","Informe-nos, avalie agora.");
			pt.AddStringEntry("FreeGames","Jogos Grátis");
			pt.AddStringEntry("PleaseWait","Aguarde...");
			pt.AddStringEntry("Features","Características do Jogo");
			
			// Item stuff
			Database Features = pt.CreateSubDB("Features");
			// Features is 0.36 on both axes here.
			Features.AddFloatEntry("ScaleX", 0.36f);
			Features.AddFloatEntry("ScaleY", 0.36f);
			
			Database buy2 = pt.CreateSubDB("RestorePurchase");
			buy2.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Later = pt.CreateSubDB("BuyLater");
			Later.AddFloatEntry("ScaleX", 0.0011f);
			
			Database MainMenuPrompt = pt.CreateSubDB("MainMenu-RatePrompt");
			MainMenuPrompt.AddFloatEntry("ScaleX", 0.00145f);
			
			Database tellafriend = pt.CreateSubDB("TellFriend-MainMenu");
			tellafriend.AddFloatEntry("ScaleX", 0.0006f);
			
			//options
			Database About = pt.CreateSubDB("About-Options");
			About.AddFloatEntry("X", -3.093f);
			
			Database support = pt.CreateSubDB("Support-Options");
			support.AddFloatEntry("ScaleX", 0.001f);
			
			Database privacy = pt.CreateSubDB("PrivacyPolicy-Options");
			privacy.AddFloatEntry("ScaleX", 0.001f);
			
			Database terms = pt.CreateSubDB("TermsOfUse-Options");
			terms.AddFloatEntry("ScaleX", 0.001f);
			
			Database OptionsMenu = pt.CreateSubDB("MainMenu-Options");
			OptionsMenu.AddFloatEntry("ScaleX", 0.001f);
			
			// NextBall, Elimination-InGame, Timed-InGame and Race-InGame share 0.00045 in this
			// block, so the in-game mode labels are sized alike in Portuguese.
			Database NextBall = pt.CreateSubDB("NextBall");
			NextBall.AddFloatEntry("ScaleX", 0.00045f);
			
			Database ElimInGame = pt.CreateSubDB("Elimination-InGame");
			ElimInGame.AddFloatEntry("ScaleX", 0.00045f);
			
			Database TimedInGame = pt.CreateSubDB("Timed-InGame");
			TimedInGame.AddFloatEntry("ScaleX", 0.00045f);
			
			Database RaceInGame = pt.CreateSubDB("Race-InGame");
			RaceInGame.AddFloatEntry("ScaleX", 0.00045f);
			
			// The menu and navigation group moves to 0.0011 here, a tenth larger than the Dutch
			// 0.001, covering MainMenu, ReturnGame, Customize, NextJar, PrevJar, Next, Previous
			// and Restart.
			Database MainMenu = pt.CreateSubDB("MainMenu");
			MainMenu.AddFloatEntry("ScaleX", 0.0011f);
			
			Database UnPauseGameOkay = pt.CreateSubDB("ReturnGame");
			UnPauseGameOkay.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Customize = pt.CreateSubDB("Customize");
			Customize.AddFloatEntry("ScaleX", 0.0011f);
			
			Database NextJar = pt.CreateSubDB("NextJar");
			NextJar.AddFloatEntry("ScaleX", 0.0011f);
			
			Database PrevJar = pt.CreateSubDB("PrevJar");
			PrevJar.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Next = pt.CreateSubDB("Next");
			Next.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Previous = pt.CreateSubDB("Previous");
			Previous.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Restart = pt.CreateSubDB("Restart");
			Restart.AddFloatEntry("ScaleX", 0.0011f);
			
			// DropSpeed gets a ScaleX only in the Portuguese (0.55), Spanish (0.5) and French
			// (0.56) blocks.
			Database speed = pt.CreateSubDB("DropSpeed");
			speed.AddFloatEntry("ScaleX", 0.55f);
			
			Database Difficulty = pt.CreateSubDB("Difficulty");
			Difficulty.AddFloatEntry("ScaleX", 0.4f);
			
			Database GameMode = pt.CreateSubDB("GameMode");
			GameMode.AddFloatEntry("ScaleX", 0.4f);
			
			Database GameTime = pt.CreateSubDB("GameTime");
			GameTime.AddFloatEntry("ScaleX", 0.4f);
			
			Database scext = pt.CreateSubDB("BestScore");
			// BestScore is sized at 0.0006 here and in the Italian block; the Spanish and German
			// blocks size BestScore-InGame instead, a different name and so a different entry.
			scext.AddFloatEntry("ScaleX", 0.0006f);
			
			// Premium
			Database buy = pt.CreateSubDB("BuyNow");
			buy.AddFloatEntry("ScaleX", 0.0011f);
			
			Database No = pt.CreateSubDB("No");
			No.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Yes = pt.CreateSubDB("Yes");
			Yes.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Remind = pt.CreateSubDB("Remind");
			Remind.AddFloatEntry("ScaleX", 0.0011f);
			
			Database DefaultLang = pt.CreateSubDB("DefaultLanguage");
			DefaultLang.AddFloatEntry("ScaleX",0.0009f);
			
			// Facebook and twitter login/post
			Database Facebook = pt.CreateSubDB("Facebook");
			Facebook.AddFloatEntry("ScaleX", 0.0011f);
			
			Database LoginFacebook = pt.CreateSubDB("LoginFacebook");
			LoginFacebook.AddFloatEntry("ScaleX", 0.0011f);
			
			Database LoginTwitter = pt.CreateSubDB("LoginTwitter");
			LoginTwitter.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Tweet = pt.CreateSubDB("Tweet");
			Tweet.AddFloatEntry("ScaleX", 0.0011f);
			
			Database ErrorOk = pt.CreateSubDB("StoreError-Notify");
			ErrorOk.AddFloatEntry("ScaleX", 0.5f);
			ErrorOk.AddFloatEntry("ScaleY", 0.5f);
		}
		
		// Spanish
		{
			// Spanish branch under es, with NumTrivia added as an int straight after the branch is
			// created.
			Database es = this.db.CreateSubDB ("es");
			
			// Int form of NumTrivia, matching the fifteen trivia pairs below.
			es.AddIntEntry("NumTrivia", 15);
			
			// Main Menu
			es.AddStringEntry("Play", "Jugar");
			es.AddStringEntry("NextBall", "Siguiente canica");
			
			// Difficulties, and Modes
			es.AddStringEntry("Easy", "Fácil");
			es.AddStringEntry("Medium", "Normal");
			es.AddStringEntry("Hard", "Difícil");
			
			// Main Menu
			es.AddStringEntry("Options", "Opciones");
			es.AddStringEntry("More", "Más");
			es.AddStringEntry("Quit", "Abandonar el juego");
			
			// In Game Options
			es.AddStringEntry("Music", "Música");
			es.AddStringEntry("Next", "Siguiente");
			es.AddStringEntry("Previous", "Anterior");
			es.AddStringEntry("NoAds", "Desactivar publicidad");
			
			// Instructions
			es.AddStringEntry("Instructions", "Instrucciones");
			
			// More Menu
			es.AddStringEntry("Moregames", "Más juegos");
			es.AddStringEntry("Backmenu", "Volver al menú");
			es.AddStringEntry("Menu", "Menú");
			es.AddStringEntry("MainMenu", "Menú principal");
			es.AddStringEntry("Backstyle", "Volver al estilo");
			es.AddStringEntry("Back", "Volver");
			
			// Game Modes
			es.AddStringEntry("Elimination", "Vaciar el bote");
			es.AddStringEntry("Freestyle", "Jugar por libre");
			
			// Score
			es.AddStringEntry("Time", "Tiempo");
			// Difficulty is placed in the Score group in this block and in the French one;
			// placement has no bearing on the key.
			es.AddStringEntry("Difficulty", "Dificultad");
			
			es.AddStringEntry("Score", "Puntos");
			es.AddStringEntry("BestScore", "Puntuación más alta");
			es.AddStringEntry("BestTime", "Récord");
			
			// Game Types
			es.AddStringEntry("SimpleBowl", "Cuenco simple");
			es.AddStringEntry("Tiers", "Por niveles");
			es.AddStringEntry("Aquarium", "Acuario");
			es.AddStringEntry("Vases", "Jarrones");
			es.AddStringEntry("Cascade", "Cascada");
			
			// Minutes
			es.AddStringEntry("3minutes", "3 minutos");
			es.AddStringEntry("5minutes", "5 minutos");
			es.AddStringEntry("10minutes", "10 minutos");
			es.AddStringEntry("15minutes", "15 minutos");
			es.AddStringEntry("20minutes", "20 minutos");
			
			// Instructions
			es.AddStringEntry("Instructions0", 
"Haz desaparecer las canicas emparejando tres o más del mismo color. Las canicas aparecen encima del bote, arrástralas y déjalas caer con el ratón."
			);
			// Mobile form of the first instruction; the long mouse form just above is written over
			// several source lines but is still one AddStringEntry call.
			es.AddStringEntry("Instructions0Mobile", "Haz desaparecer las canicas emparejando tres o más del mismo color. Las canicas aparecen encima del bote, arrástralas y déjalas caer con el dedo.");
			
			es.AddStringEntry("Instructions7", "Hay cuatro modos de juego disponibles" 		);
			
			// Long entries here put the text on its own source line and the closing parenthesis
			// below; the call is the same single AddStringEntry, only the layout differs.
			es.AddStringEntry("Instructions01", 
"Pero ten cuidado, ¡la física entra en acción cuando las sueltas!"
			);
			
			es.AddStringEntry("Instructions02", 
"Vacía el bote tan rápido como te sea posible. Pero no desperdicies ninguna canica, ¡si sueltas alguna fuera del bote te costará 10 segundos!"
			);
			es.AddStringEntry("Instructions03", 
"Deshazte de tantas canicas como te sea posible antes de que se acabe el tiempo. Si dejas caer las canicas fuera del bote te costará 10 puntos. Si el bote se vacía, saldrán más canicas."
			);
			es.AddStringEntry("Instructions04", 
"Solo tú, un bote y un sinfín de canicas. No hay puntuación ni tiempo, solo tienes que preocuparte de las canicas."
			);
			es.AddStringEntry("Instructions05", 
"Consigue la puntuación más alta que puedas antes de que se acabe el tiempo. ¡Si tiras canicas fuera del tarro te costará 10 segundos!"
			);
			
			// The short-line instructions in this block break at different words from the long
			// form, and Instructions3 ends mid-phrase; its ending comes from Instructions42touch,
			// 41 or 42, since this block adds no plain Instructions4.
			es.AddStringEntry("Instructions1", "Hacer desaparecer las canicas emparejándo");
			es.AddStringEntry("Instructions2", "tres o más del mismo color. Las canicas");
			es.AddStringEntry("Instructions3", "aparecen encima del bote; arrastrar y dejarlas");
			
			// Instructions42touch is the finger-only ending in this block, taking the place that
			// Instructions4 has in other blocks; the Italian and French blocks also add a key of
			// this name.
			es.AddStringEntry("Instructions42touch", "caer con el dedo.");			
			es.AddStringEntry("Instructions41", "caer con el dedo o el ratón.");
			es.AddStringEntry("Instructions42", "caer con el ratón.");
			es.AddStringEntry("Instructions4f", "");
			
			es.AddStringEntry("Instructions5", "Pero tenga cuidado: ¡la Física se apodera");
			es.AddStringEntry("Instructions6", "cuando las suelta!");
			es.AddStringEntry("Instructions8", ": Vaciar el bote tan rápido");
			es.AddStringEntry("Instructions9", "como sea posible. Pero no desperdicie ninguna");
			es.AddStringEntry("Instructions10", "canica: ¡soltar las canicas fuera del bote");
			es.AddStringEntry("Instructions11", "cuesta 10 segundos!");
			es.AddStringEntry("Instructions12", ": Deshacerse de tantas");
			es.AddStringEntry("Instructions13", "canicas como sea possible antes de que se");
			es.AddStringEntry("Instructions14", "acabe el tiempo. Dejar caer las canicas fuera");
			es.AddStringEntry("Instructions15", "del bote cuesta 10 puntos. Más canicas caen");
			es.AddStringEntry("Instructions16", "si el bote se vacia.");
			es.AddStringEntry("Instructions16f", "");
			es.AddStringEntry("Instructions17", ": Sólo tú, un bote y un");
			es.AddStringEntry("Instructions18", "innumerable suministro de canicas. No hay");
			es.AddStringEntry("Instructions19", "puntuación ni cronometro de los que");
			es.AddStringEntry("Instructions20", "preocuparse.");
			// Screen resolution labels are added among the instructions here rather than with the
			// other settings.
			es.AddStringEntry("ScreenResolution",				"Resolución de la pantalla");
			es.AddStringEntry("Resolution",				"Resolución");
			
			// Multiple choice options
			es.AddStringEntry("English", "English");
			es.AddStringEntry("French", "Français");
			es.AddStringEntry("Spanish", "Español");
			es.AddStringEntry("Portuguese", "Portuguese");
			es.AddStringEntry("German", "Deutsch");
			es.AddStringEntry("Language", "Idiomas");
			es.AddStringEntry("DefaultLanguage", "Idioma predefinido");
			
			// Game over
			es.AddStringEntry("Congrats", "¡Enhorabuena!");
			es.AddStringEntry("TimesUp", "¡Se acabó el tiempo!");
			es.AddStringEntry("Dropped", "Canicas que se han caído:");
			es.AddStringEntry("Percent", "Porcentaje de emparejamiento:");
			es.AddStringEntry("Dumped", "Canicas tiradas:");
			es.AddStringEntry("GameTime", "Tiempo jugado");
			
			es.AddStringEntry("Match", "Partida");
			
			es.AddStringEntry("Restart", "Recomenzar");
			
			es.AddStringEntry("HourSeparator", ":");
			es.AddStringEntry("MinuteSeparator",":");
			es.AddStringEntry("SecondSeparator", "");
			es.AddStringEntry("SecondSeparatorAlt",".");
			es.AddStringEntry("ThousandSeparator",",");
			
			es.AddStringEntry("Cascades", "Cascadas:");
			es.AddStringEntry("SoundFX","Efectos de sonido");
			es.AddStringEntry("UseLaser","Usa el puntero láser");
			es.AddStringEntry("UseNextMarble","Mostrar la canica siguiente");
			es.AddStringEntry("UseTouch","Usar la visualización al tacto");
			es.AddStringEntry("ReturnGame","Volver al juego");
			es.AddStringEntry("ChooseLanguage","Elegir idioma");
			
			// Social networking
			es.AddStringEntry("LoginTwitter","Conectarse");
			es.AddStringEntry("Tweet","Tweet");
			es.AddStringEntry("PostFacebook","Publicar");
			es.AddStringEntry("LoginFacebook","Conectarse");
			es.AddStringEntry("TryLater","Inténtalo de nuevo más tarde");
			es.AddStringEntry("FacebookError","No es posible conectarse a Facebook");
			es.AddStringEntry("TwitterError","No es posible conectarse a Twitter");
			es.AddStringEntry("StoreError","No es posible conectarse a AppStore");
			es.AddStringEntry("FacebookSuccess1","Publicado en");
			es.AddStringEntry("FacebookSuccess2","Facebook");
			es.AddStringEntry("TwitterSuccess1","Publicado en Twiitter");
			es.AddStringEntry("TwitterSuccess2","");
			es.AddStringEntry("Review1","¿Quieres calificar");
			es.AddStringEntry("Review2","Jar of Marbles?");
			es.AddStringEntry("Yes","Sí, por favor");
			es.AddStringEntry("No","No, gracias");
			es.AddStringEntry("Remind","Recodármelo");
			es.AddStringEntry("RateURLFree","http://itunes.apple.com/us/app/id535303811");
			es.AddStringEntry("RateURLFull","http://itunes.apple.com/us/app/id535306835");
			es.AddStringEntry("GBDURL","http://itunes.apple.com/es/app/id392304148");
			es.AddStringEntry("GBDURLIPAD","http://itunes.apple.com/es/app/id392290072");
			es.AddStringEntry("BestTimeText","%name% ha jugado a Jar of Marbles en %device% y ha batido el tiempo récord en el nivel %level% en dificultad %difficulty%. El nuevo tiempo récord a batir es %time%.");
			es.AddStringEntry("TieTimeText","%name% ha jugado a Jar of Marbles en %device% y empató con el mejor tiempo del nivel %level% en dificultad %difficulty% con un tiempo de %time%.");
			es.AddStringEntry("TimeText","%name% ha jugado en dificultad %difficulty% una partida de Jar of Marbles en el nivel %level% con un tiempo de %time%.");
			es.AddStringEntry("BestScoreText","%name% ha jugado a Jar of Marbles en %device% y ha conseguido una puntuación máxima de %score% en el nivel %level% en dificultad %difficulty%.");
			es.AddStringEntry("TieScoreText","%name% ha jugado a Jar of Marbles en %device% y empató con el récord de %score% en el nivel %level% en dificultad %difficulty%.");
			// ScoreText here also carries %time% next to %score%, as in the Portuguese block.
			es.AddStringEntry("ScoreText","%name% ha jugado en dificultad %difficulty% a Jar of Marbles en el nivel %level% conun tiempo de %time% y consiguió %score% puntos.");
			
			// tip strings
			es.AddStringEntry("DidYouKnow","¿Sabía usted que");
			// TipCustomize1 and TipCustomize2 are added only in this block.
			es.AddStringEntry("TipCustomize1","“¿Sabías");
			es.AddStringEntry("TipCustomize2","“canicas");
			
			es.AddStringEntry("ScreenShots", "Tomas de pantalla");
			
			es.AddStringEntry("GBD", "La Gran Bola es un rompecabezas basado en la física. Traza el recorrido para guiar la bola hacia la cesta. Reúne las bonificaciones y juega contrarreloj para conseguir más puntos. Acepta el desafío y consigue los mejores premios de los 43 niveles. Disponible en AppStore y en Android Marketplace.");
			
			es.AddStringEntry("NoStore","No es posible contactar con AppStore");
			es.AddStringEntry("PurchaseCancelled","Compra cancelada");
			
			// Beginner is added here, later than in most blocks.
			es.AddStringEntry("Beginner","Principiante");
			
			es.AddStringEntry("MacStore","También disponible en Mac Store");
			
			// premium stuff
			es.AddStringEntry("PremiumUpgrade","Inscribirse a la categoría Premium");
			es.AddStringEntry("PremiumText","Esta versión gratuita de Jar of Marbles está patrocinada por publicidad, pero puedes desactivar los anuncios inscribiéndote a la categoría Premium. Tendrás una zona más amplia para jugar y además podrás hacer lo siguiente:");
			es.AddStringEntry("Premium1","Esta versión gratuita de Jar of Marbles está patrocinada por publicidad,");
			es.AddStringEntry("Premium2","pero puedes desactivar los anuncios inscribiéndote a la categoría Premium.");
			es.AddStringEntry("Premium3","Crear tus propias canicas y fondos de escritorio");
			es.AddStringEntry("Premium4","Jugar con cuatro tipos más de botes");
			es.AddStringEntry("Premium5","Cambiar de categoría en todos tus dispositivos");
			es.AddStringEntry("Premium6","Inscribirse a la categoría Premium es fácil y rápido");
			es.AddStringEntry("PremiumButton","Cambia de categoría");
			es.AddStringEntry("BuyNow","Cambia ahora");
			es.AddStringEntry("Customize","Personalizar");
			es.AddStringEntry("ChangeBackground","Fondos de escritorio");
			es.AddStringEntry("ChangeMarbles","Canicas");
			es.AddStringEntry("BambooDay","Zen Garden Day");
			es.AddStringEntry("BambooNight","Zen Garden Night");
			es.AddStringEntry("Mason","Mermelada");
			es.AddStringEntry("Wine","Champán");
			es.AddStringEntry("Finished","Terminado");
			es.AddStringEntry("Ming","Ming");
			es.AddStringEntry("Gumballs","Chicle");
			es.AddStringEntry("PercentSymbol", "%");
			
			// Marble Trivia and Jar Trivia
			es.AddStringEntry("Trivia1Title","Curiosidades sobre canicas");
			es.AddStringEntry("Trivia1","En el año 3000 a.C. se encontraron canicas hechas de piedras semi preciosas en la tumba de un niño egipcio.");
			es.AddStringEntry("Trivia2Title","Curiosidades sobre canicas");
			es.AddStringEntry("Trivia2","El primer juguete infantil que se produjo en masa fueron las canicas de arcilla en 1880. Se llegaron a producir más de 1 millón al día.");
			es.AddStringEntry("Trivia3Title","Curiosidades sobre canicas");
			es.AddStringEntry("Trivia3","Se dice que el Emperador Augusto en su juventud jugaba a un juego similar a las canicas con los chicos árabes.");
			es.AddStringEntry("Trivia4Title","Curiosidades sobre canicas");
			es.AddStringEntry("Trivia4","En Inglaterra, antes de que las canicas se llamaran 'canicas' se conocían como 'bochas' o 'polcas'.");
			es.AddStringEntry("Trivia5Title","Curiosidades sobre canicas");
			es.AddStringEntry("Trivia5","El responsable de las famosas y vívidas combinaciones de colores de las canicas Arko Agate es un antiguo químico llamado Arnold Fielder.");
			es.AddStringEntry("Trivia6Title","Curiosidades sobre canicas");
			es.AddStringEntry("Trivia6","Algunas canicas lucen en la oscuridad porque contienen uranio. Los coleccionistas de canicas las llaman 'fluorescentes'.");
			es.AddStringEntry("Trivia7Title","Curiosidades sobre canicas");
			es.AddStringEntry("Trivia7","En el norte de la India el término 'Krunche' se refiere a un juego de canicas y a las propias canicas.");
			es.AddStringEntry("Trivia8Title","Curiosidades sobre canicas");
			es.AddStringEntry("Trivia8","Se cree que las canicas hechas de piedra llamadas 'Benningtons' son originarias de Bennington VT, pero en realidad se importan de Alemania.");
			es.AddStringEntry("Trivia9Title","Curiosidades sobre canicas");
			es.AddStringEntry("Trivia9","En 1925, las canicas que producía la empresa Arko Agate costaban un penique cada una.");
			es.AddStringEntry("Trivia10Title","Curiosidades sobre canicas");
			es.AddStringEntry("Trivia10","Todas las canicas son esféricas pero no todas las esferas son canicas. Las canicas, por lo general, miden menos de 7 cm y se venden como 'juguetes'.");
			es.AddStringEntry("Trivia11Title","Curiosidades sobre canicas");
			es.AddStringEntry("Trivia11","La mayoría de los coleccionistas ingleses llaman a las canicas 'mibs' por la traducción de la palabra inglesa al latín.");
			es.AddStringEntry("Trivia12Title","Curiosidades sobre los tarros de cristal");
			es.AddStringEntry("Trivia12","Los tarros de cristal aparecieron por primera vez alrededor del año 7000 a.C, se hacían de cristal natural como la obsidiana, onyx o ágata de cristal.");
			es.AddStringEntry("Trivia13Title","Curiosidades sobre los tarros de cristal");
			es.AddStringEntry("Trivia13","El primer horno fundidor de vidrio americano se construyó a principios de 1600 en la colonia de Jamestown.");
			es.AddStringEntry("Trivia14Title","Curiosidades sobre los tarros de cristal");
			es.AddStringEntry("Trivia14","La máquina automática de soplar botellas de cristal se creó en 1903. Hoy una sola máquina moderna puede producir 1 millón de botellas al día.");
			es.AddStringEntry("Trivia15Title","Curiosidades sobre los tarros de cristal");
			es.AddStringEntry("Trivia15","La técnica de soplar vidrio para hacer tarros, botellas y recipientes se remonta al año 1 a.C., en Siria.");
			
			// Additional Game times to match iOS version
			es.AddStringEntry("2minutes", "2 minutos");
			es.AddStringEntry("4minutes", "4 minutos");
			es.AddStringEntry("12minutes", "8 minutos");
			es.AddStringEntry("35minutes", "20 minutos");
			
			//Race
			es.AddStringEntry("Race","A contrarreloj");
			
			// Timed
			es.AddStringEntry("Timed","Tiempo fijo");
			
			// Stuff
			es.AddStringEntry("TryAgain", "Volver a intentar");
			es.AddStringEntry("Remaining", "Canicas restantes");
			es.AddStringEntry("NextJar","Bote siguiente");
			es.AddStringEntry("PrevJar","Bote anterior");
			es.AddStringEntry("DropSpeed","Velocidad de caída de las canicas");
			
			es.AddStringEntry("BestTimeRace","Mejor tiempo restante");
			es.AddStringEntry("GameTimeRace","Tiempo restante");
			es.AddStringEntry("DropStart","Deja caer una canica para comenzar");
			
			// Pause Menu
			es.AddStringEntry("Pause","En pausa");
			es.AddStringEntry("Resume","Reanudar juego");
			es.AddStringEntry("CurrentResolution","Resolución Actual");
			es.AddStringEntry("NewResolution",				"Nueva Resolución");
			
			// Options
			es.AddStringEntry("Average","Promedio");
			es.AddStringEntry("Ambience","Ambiente");
			es.AddStringEntry("BestAverage","* Récord/Promedio");
			es.AddStringEntry("Leaderboards","Puntos");
			
			// Harrassment for ratings
			es.AddStringEntry("Awesome","Impresionante");
			es.AddStringEntry("Amazing","Asombroso");
			es.AddStringEntry("Fantastic","Fantástico");
			es.AddStringEntry("Incredible","Increíble");
			es.AddStringEntry("Unbelievable","Fenomenal");
			es.AddStringEntry("Excellent","Excelente");
			es.AddStringEntry("RestorePurchase","Ya comprado.");
			es.AddStringEntry("BuyLater","Luego");
			
			// Ask a friend
			es.AddStringEntry("TellFriend","Díselo a un amigo.");
			es.AddStringEntry("TellFriendSubject","Prueba Jar of Marbles");
			es.AddStringEntry("TellFriendBody1","¡Hola!");
			es.AddStringEntry("TellFriendBody2","Acabo de jugar a Jar of Marbles y creo que deberías probarlo. ¡Es un videojuego de DalriVel!");
			es.AddStringEntry("TellFriendBody3","¡Sigue el enlace para conseguirlo para tu iPad, iPhone o iPod touch!");
			es.AddStringEntry("TellFriendLinkFree","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfree&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles%2Fid535303811%3Fmt%3D8");
			es.AddStringEntry("TellFriendLinkFull","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfull&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles-full%2Fid535306835%3Fmt%3D8");
			
			// Options menu
			es.AddStringEntry("About","Acerca de");
			es.AddStringEntry("Support","Asistencia técnica");
			es.AddStringEntry("PrivacyPolicy","Política de Privacidad");
			es.AddStringEntry("TermsOfUse","Condiciones de servicio");
			
			// Rating menu
			es.AddStringEntry("RateNow","¡Puntuar ahora!");
			es.AddStringEntry("Rate1","¿Estás disfrutando de Jar of Marbles?");
			es.AddStringEntry("Rate2","Danos tu opinión y califícalo ahora.");
			es.AddStringEntry("FreeGames","Partidas Gratis");
			es.AddStringEntry("PleaseWait","Por favor, espera…");
			es.AddStringEntry("Features","Características del juego");
			
			// Item stuff
			Database Features = es.CreateSubDB("Features");
			// Features is 0.35 on both axes here, the same as in the Italian block.
			Features.AddFloatEntry("ScaleX", 0.35f);
			Features.AddFloatEntry("ScaleY", 0.35f);
			
			Database MainMenuPrompt = es.CreateSubDB("MainMenu-RatePrompt");
			MainMenuPrompt.AddFloatEntry("ScaleX", 0.00145f);
			
			Database NextBall = es.CreateSubDB("NextBall");
			NextBall.AddFloatEntry("ScaleX", 0.0004f);
			
			// BestScore-InGame here (0.0006) is a different name from the plain BestScore sized in
			// the Portuguese and Italian blocks, so the two are separate entries; the German block
			// uses the same hyphenated name at 0.00035.
			Database Best = es.CreateSubDB("BestScore-InGame");
			Best.AddFloatEntry("ScaleX", 0.0006f);
			
			Database Difficulty = es.CreateSubDB("Difficulty");
			Difficulty.AddFloatEntry("ScaleX", 0.43f);
			
			Database GameMode = es.CreateSubDB("GameMode");
			GameMode.AddFloatEntry("ScaleX", 0.43f);
			
			Database GameTime = es.CreateSubDB("GameTime");
			GameTime.AddFloatEntry("ScaleX", 0.43f);
			
			// Quit-MainMenu, at 0.00076, is sized only in this block.
			Database nowait = es.CreateSubDB("Quit-MainMenu");
			nowait.AddFloatEntry("ScaleX", 0.00076f);
			
			//options
			Database About = es.CreateSubDB("About-Options");
			About.AddFloatEntry("X",-5.03f		);
			
			// Options screen labels take 0.0009 here, a step below the Dutch 0.001, for
			// Support-Options, PrivacyPolicy-Options, TermsOfUse-Options and MainMenu-Options.
			Database Support = es.CreateSubDB("Support-Options");
			Support.AddFloatEntry("ScaleX", 0.0009f);
			
			Database privacy = es.CreateSubDB("PrivacyPolicy-Options");
			privacy.AddFloatEntry("ScaleX", 0.0009f);
			
			Database terms = es.CreateSubDB("TermsOfUse-Options");
			terms.AddFloatEntry("ScaleX", 0.0009f);
			
			Database MainMenu = es.CreateSubDB("MainMenu-Options");
			MainMenu.AddFloatEntry("ScaleX", 0.0009f);
			
			Database mainm = es.CreateSubDB("MainMenu");
			// The plain MainMenu name takes 0.00115, separate from MainMenu-Options just above, so
			// the same label is sized differently under the two names.
			mainm.AddFloatEntry("ScaleX", 0.00115f);
			
			Database Next = es.CreateSubDB("Next");
			Next.AddFloatEntry("ScaleX", 0.00115f);
			
			Database Prev = es.CreateSubDB("Previous");
			Prev.AddFloatEntry("ScaleX", 0.00115f);
			
			Database cust = es.CreateSubDB("Customize");
			cust.AddFloatEntry("ScaleX", 0.00115f);
			
			Database retry = es.CreateSubDB("Restart");
			// Restart stays at 0.001 while its neighbours in this group take 0.00115.
			retry.AddFloatEntry("ScaleX", 0.001f);
			
			Database okay = es.CreateSubDB("ReturnGame");
			okay.AddFloatEntry("ScaleX", 0.00115f);
			
			Database Prevjar = es.CreateSubDB("Prevjar");
			Prevjar.AddFloatEntry("ScaleX", 0.00115f);
			
			Database Nextjar = es.CreateSubDB("NextJar");
			Nextjar.AddFloatEntry("ScaleX", 0.00115f);
			
			Database speed = es.CreateSubDB("DropSpeed");
			// DropSpeed, UseLaser, UseNextMarble, SoundFX and Music take 0.5; this is the only
			// block that sizes the option labels.
			speed.AddFloatEntry("ScaleX", 0.5f);
			
			Database Laser = es.CreateSubDB("UseLaser");
			Laser.AddFloatEntry("ScaleX", 0.5f);
			
			Database next = es.CreateSubDB("UseNextMarble");
			next.AddFloatEntry("ScaleX", 0.5f);
			
			Database fx = es.CreateSubDB("SoundFX");
			fx.AddFloatEntry("ScaleX", 0.5f);
			
			Database music = es.CreateSubDB("Music");
			music.AddFloatEntry("ScaleX", 0.5f);
			
			Database mainmusic = es.CreateSubDB("Music-MainMenu");
			// Music-MainMenu, at 0.0008, is separate from the plain Music entry at 0.5, so one
			// label takes a thousandths-range size under one name and a tenths-range size under
			// the other.
			mainmusic.AddFloatEntry("ScaleX", 0.0008f);
			
			Database DropStart = es.CreateSubDB("DropStart");
			DropStart.AddFloatEntry("ScaleX", 0.38f);
			
			Database Resume = es.CreateSubDB("Resume");
			Resume.AddFloatEntry("ScaleX", 0.0011f);
			
			Database buy = es.CreateSubDB("BuyNow");
			buy.AddFloatEntry("ScaleX", 0.0011f);
			
			Database No = es.CreateSubDB("No");
			No.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Yes = es.CreateSubDB("Yes");
			Yes.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Remind = es.CreateSubDB("Remind");
			Remind.AddFloatEntry("ScaleX", 0.0011f);
			
			Database loci = es.CreateSubDB("MainMenu-Localize");
			// MainMenu-Localize at 0.0012 is set only here and in the English block, with the same
			// value.
			loci.AddFloatEntry("ScaleX",0.0012f);
			
			// premium
			Database PremBut = es.CreateSubDB("PremiumButton");
			// PremiumButton takes 0.0007 here, close to the 0.00073 of the Swedish and German
			// blocks.
			PremBut.AddFloatEntry("ScaleX",0.0007f);
			
			Database DefaultLang = es.CreateSubDB("DefaultLanguage");
			DefaultLang.AddFloatEntry("ScaleX",0.0009f);
			
			// Facebook
			Database Facebook = es.CreateSubDB("Facebook");
			Facebook.AddFloatEntry("ScaleX", 0.00115f);
			
			Database LoginFacebook = es.CreateSubDB("LoginFacebook");
			LoginFacebook.AddFloatEntry("ScaleX", 0.00115f);
			
			Database LoginTwitter = es.CreateSubDB("LoginTwitter");
			LoginTwitter.AddFloatEntry("ScaleX", 0.00115f);
			
			Database Tweet = es.CreateSubDB("Tweet");
			Tweet.AddFloatEntry("ScaleX", 0.00115f);
			
			Database Changing = es.CreateSubDB("ChangeBackground");
			// ChangeBackground and ChangeMarbles get 0.22, the smallest value in the tenths range
			// across all blocks.
			Changing.AddFloatEntry("ScaleX", 0.22f);
			
			Database Changing2 = es.CreateSubDB("ChangeMarbles");
			Changing2.AddFloatEntry("ScaleX", 0.22f);
			
			Database ErrorOk = es.CreateSubDB("StoreError-Notify");
			ErrorOk.AddFloatEntry("ScaleX", 0.5f);
			ErrorOk.AddFloatEntry("ScaleY", 0.5f);
		}
		
		// Italian
		{
			// Italian branch under it. Unlike the other seven blocks it adds no NumTrivia entry,
			// while it still defines Trivia1 to Trivia15.
			Database it = this.db.CreateSubDB ("it");
			// Main Menu
			it.AddStringEntry("Play", "Gioca");
			it.AddStringEntry("NextBall", "Biglia successiva");
			
			// Difficulties, and Modes
			it.AddStringEntry("Beginner", "Principiante");
			it.AddStringEntry("Easy", "Facile");
			it.AddStringEntry("Medium", "Normale");
			it.AddStringEntry("Hard", "Difficile");
			
			// Main Menu
			it.AddStringEntry("Options", "Opzioni");
			it.AddStringEntry("More", "Altro");
			it.AddStringEntry("Quit", "Esci");
			
			// In Game Options
			it.AddStringEntry("Music", "Musica");
			it.AddStringEntry("Next", "Successivo");
			it.AddStringEntry("Previous", "Precedente");
			it.AddStringEntry("NoAds", "Disattiva le rèclame");
			
			// Instructions
			it.AddStringEntry("Instructions", "Istruzioni");
			
			// More Menu
			it.AddStringEntry("Moregames", "Altri giochi");
			it.AddStringEntry("Backmenu", "Torna al Menu");
			it.AddStringEntry("Menu", "Menu");
			it.AddStringEntry("MainMenu", "Menu principale");
			it.AddStringEntry("Backstyle", "Indietro");
			it.AddStringEntry("Back", "Indietro");
			
			// Game Modes
			it.AddStringEntry("Elimination", "Svuota il vasetto");
			it.AddStringEntry("Freestyle", "Gioco libero");
			
			// Score
			it.AddStringEntry("Time", "Tempo");
			it.AddStringEntry("Score", "Punteggio");
			it.AddStringEntry("BestScore", "Punteggio massimo");
			it.AddStringEntry("BestTime", "Miglior tempo");
			
			// Game Types
			it.AddStringEntry("SimpleBowl", "Ciotola");
			it.AddStringEntry("Tiers", "Livelli");
			it.AddStringEntry("Aquarium", "Boccia dei pesci");
			it.AddStringEntry("Vases", "Vasi");
			it.AddStringEntry("Difficulty", "Difficoltà");
			it.AddStringEntry("Cascade", "Cascata");
			
			// Minutes
			it.AddStringEntry("3minutes", "3 Minuti");
			it.AddStringEntry("5minutes", "5 minuti");
			it.AddStringEntry("10minutes", "10 minuti");
			it.AddStringEntry("15minutes", "15 minuti");
			it.AddStringEntry("20minutes", "20 minuti");
			
			// Instructions
			it.AddStringEntry("Instructions7", "Scegli fra quattro modalità di gioco:" 		);
			
			it.AddStringEntry("Instructions0", 
"Fai sparire le biglie facendone toccare tre o più dello stesso colore. Le biglie compaiono sopra il vasetto; falle cadere con il e falle cadere con il mouse."
			);
			it.AddStringEntry("Instructions0Mobile", "Fai sparire le biglie facendone toccare tre o più dello stesso colore. Le biglie compaiono sopra il vasetto; falle cadere con il e falle cadere con il dito.");
			
			it.AddStringEntry("Instructions01", 
"Ma fai attenzione: le biglie cadono secondo le leggi della fisica!"		);
			
			it.AddStringEntry("Instructions02", 
"Svuota il vasetto più velocemente possibile. Ma non perdere le biglie: se cadono fuori dal vasetto perderai 10 secondi!"		);
			it.AddStringEntry("Instructions03", 
"Elimina più biglie che puoi prima che scada il tempo. Se cadono fuori dal vasetto perderai 10 punti. Se il vasetto si svuota, arrivano altre biglie."		);
			it.AddStringEntry("Instructions04", 
"Solo tu, un vasetto e un numero illimitato di biglie. Nessun punteggio o tempo di cui preoccuparsi."		);
			it.AddStringEntry("Instructions05", 
"Cerca di ottenere il punteggio più alto possibile prima che scada il tempo. Quando le biglie cadono fuori dal vasetto perderai 10 secondi!"		);
			
			it.AddStringEntry("Instructions1", "Fai sparire le biglie facendone toccare tre o");
			it.AddStringEntry("Instructions2", "più dello stesso colore. Le biglie compaiono");
			// Instructions3 stops right before the input word: Instructions42touch and
			// Instructions42 supply only the final word, finger or mouse, while Instructions4 and
			// 41 restate the whole closing phrase.
			it.AddStringEntry("Instructions3", "sul vasetto; trascinale e falle cadere con il");
			
			it.AddStringEntry("Instructions42touch", "dito.");
			it.AddStringEntry("Instructions4", "e falle cadere con il dito.");
			
			it.AddStringEntry("Instructions41", "falle cadere con il dito o con il mouse.");
			it.AddStringEntry("Instructions42", "mouse.");
			it.AddStringEntry("Instructions4f", "");
			
			it.AddStringEntry("Instructions5", "Ma fai attenzione: quando le fai cadere tiene");
			it.AddStringEntry("Instructions6", "conto le leggi della fisica!");
			it.AddStringEntry("Instructions8", ": Svuota il vasetto più presto");
			it.AddStringEntry("Instructions9", "che puoi. Ma non perdere le biglie: la caduta");
			it.AddStringEntry("Instructions10", "delle biglie fuori dal vasetto ti costa");
			it.AddStringEntry("Instructions11", "10 secondi!");
			it.AddStringEntry("Instructions12", ": Liberati di tutte le biglie che");
			it.AddStringEntry("Instructions13", "puoi prima della fine del tempo. La caduta");
			it.AddStringEntry("Instructions14", "delle biglie fuori dal vasetto ti costa");
			it.AddStringEntry("Instructions15", "10 punti. Se il vasetto si svuota arrivano più");
			it.AddStringEntry("Instructions16", "biglie.");
			it.AddStringEntry("Instructions16f", "");
			it.AddStringEntry("Instructions17", ": Solo tu, un vasetto e un numero");
			it.AddStringEntry("Instructions18", "illimitato di biglie. Nessun punteggio o tempo di");
			it.AddStringEntry("Instructions19", "cui preoccuparsi.");
			it.AddStringEntry("Instructions20", "");
			
			// Multiple choice options
			it.AddStringEntry("English", "Inglese");
			// This is the only block that translates the language names into its own language; the
			// other blocks keep each name mostly in that language's own form.
			it.AddStringEntry("French", "Francese");
			it.AddStringEntry("Spanish", "Spagnolo");
			it.AddStringEntry("Portuguese", "Portoghese");
			it.AddStringEntry("German", "Tedesco");
			it.AddStringEntry("Language", "Lingue");
			it.AddStringEntry("DefaultLanguage", "Default di sistema");
			
			// Game over
			it.AddStringEntry("Congrats", "Complimenti!");
			it.AddStringEntry("TimesUp", "Tempo scaduto!");
			it.AddStringEntry("Dropped", "Biglie fatte cadere:");
			it.AddStringEntry("Percent", "Percentuale abbinamenti:");
			it.AddStringEntry("Dumped", "Biglie perdute:");
			it.AddStringEntry("GameTime", "Durata del gioco");
			
			it.AddStringEntry("Match", "Partita");
			
			it.AddStringEntry("Restart", "Riavvia");
			
			it.AddStringEntry("HourSeparator", ":");
			it.AddStringEntry("MinuteSeparator",":");
			it.AddStringEntry("SecondSeparator", "");
			it.AddStringEntry("SecondSeparatorAlt",".");
			it.AddStringEntry("ThousandSeparator",",");
			
			it.AddStringEntry("Cascades", "Cascate:");
			it.AddStringEntry("SoundFX","Effetti sonori");
			it.AddStringEntry("UseLaser","Usa puntatore laser");
			it.AddStringEntry("UseNextMarble","Mostra biglia successiva");
			it.AddStringEntry("UseTouch","Usa display a tocco");
			it.AddStringEntry("ReturnGame","Torna al gioco");
			it.AddStringEntry("ChooseLanguage","Scegli la lingua");
			
			// Social networking
			it.AddStringEntry("LoginTwitter","Entra");
			it.AddStringEntry("Tweet","Tweet");
			it.AddStringEntry("PostFacebook","Pubblica");
			it.AddStringEntry("LoginFacebook","Entra");
			it.AddStringEntry("TryLater","Riprova più tardi");
			it.AddStringEntry("FacebookError","Non in grado di collegarsi a Facebook");
			it.AddStringEntry("TwitterError","Non in grado di collegarsi a Twitter");
			it.AddStringEntry("StoreError","Non in grado di collegarsi al negozio");
			it.AddStringEntry("FacebookSuccess1","Pubblicazione riuscita su");
			it.AddStringEntry("FacebookSuccess2","Facebook");
			it.AddStringEntry("TwitterSuccess1","Pubblicazione riuscita su Twitter");
			it.AddStringEntry("TwitterSuccess2","");
			it.AddStringEntry("Review1","Desideri dare una valutazione a");
			it.AddStringEntry("Review2","Jar of Marbles?");
			it.AddStringEntry("Yes","Sì, per favore");
			it.AddStringEntry("No","No, grazie");
			it.AddStringEntry("Remind","Ricordamelo più tardi");
			it.AddStringEntry("RateURLFree","http://itunes.apple.com/us/app/id535303811");
			it.AddStringEntry("RateURLFull","http://itunes.apple.com/us/app/id535306835");
			it.AddStringEntry("ScreenResolution","Risoluzione dello schermo");
			it.AddStringEntry("Resolution","Risoluzione");
			it.AddStringEntry("Fullscreen","Schermo intero");
			it.AddStringEntry("NewResolution",				"Nuova Risoluzione");
			it.AddStringEntry("CurrentResolution",				"Risoluzione Corrente");
			it.AddStringEntry("GBDURL","http://itunes.apple.com/it/app/id392304148");
			it.AddStringEntry("GBDURLIPAD","http://itunes.apple.com/it/app/id392290072");
			
			it.AddStringEntry("DidYouKnow","Lo sapevi?");
			// TipTurnOffAds is a single line in this block, with no TipTurnOffAds2 and no
			// TipLaserUnhide pair.
			it.AddStringEntry("TipTurnOffAds","Disattiva le rèclame da Più opzioni");
			it.AddStringEntry("TipLaser","Tieni premuto per vedere il");
			it.AddStringEntry("TipLaser2","puntatore laser");
			it.AddStringEntry("TipMultiplier","Le biglie a cascata accrescono");
			it.AddStringEntry("TipMultiplier2","il moltiplicatore del tuo punteggio");
			// Themes, Jungle, Beach, Marbles1 to 3, Upgrade and, below, PremiumEdition are added
			// only in this block.
			it.AddStringEntry("Themes","Cambia i temi");
			it.AddStringEntry("BambooDay","Giardino Zen di giorno");
			it.AddStringEntry("BambooNight","Giardino Zen di notte");
			it.AddStringEntry("Jungle","Giungla");
			it.AddStringEntry("Beach","Spiaggia");
			it.AddStringEntry("Marbles1","Biglie base");
			it.AddStringEntry("Marbles2","Biglie stravaganti");
			it.AddStringEntry("Marbles3","Granito");
			it.AddStringEntry("Upgrade","Passa alla versione Premium");
			it.AddStringEntry("PremiumUpgrade","Passa a Premium");
			it.AddStringEntry("PremiumText","Questa versione gratuita di Jar of Marbles è supportata da inserzioni pubblicitarie che è possibile disattivare acquistando la versione Premium. L'area di gioco è più ampia, e sarai in grado di:");
			it.AddStringEntry("Premium1","Questa versione gratuita di Jar of Marbles è supportata da inserzioni pubblicitarie");
			it.AddStringEntry("Premium2","che è possibile disattivare acquistando la versione Premium.");
			it.AddStringEntry("Premium3","personalizzare le biglie e gli sfondi");
			it.AddStringEntry("Premium4","giocare con altri quattro tipi di contenitori");
			it.AddStringEntry("Premium5","applicare l'aggiornamento a tutti i tuoi dispositivi");
			it.AddStringEntry("Premium6","l’aggiornamento non crea interruzioni ed è immediato");
			it.AddStringEntry("PremiumButton","Installa subito l’aggiornamento");
			it.AddStringEntry("PremiumEdition","“Edizione");
			it.AddStringEntry("BuyNow","Acquista");
			it.AddStringEntry("Customize","Personalizza");
			it.AddStringEntry("ChangeBackground","Sfondi");
			it.AddStringEntry("ChangeMarbles","Biglie");
			it.AddStringEntry("Finished","Fatto");
			it.AddStringEntry("Mason","Marmellata");
			it.AddStringEntry("Wine","Champagne");
			it.AddStringEntry("Ming","Vaso cinese");
			it.AddStringEntry("Gumballs","Distributori automatici");
			
			it.AddStringEntry("BestTimeText","%name% ha giocato a Jar of Marbles su un %device% e ha ottenuto il tempo migliore al livello %level% con un grado di gioco %difficulty%. Il nuovo tempo migliore è %time%");
			it.AddStringEntry("TieTimeText","%name% ha giocato a Jar of Marbles su un %device% e ha pareggiato il tempo migliore al livello %level% con un grado di gioco %difficulty% con un tempo di %time%");
			it.AddStringEntry("TimeText","%name% ha giocato con un grado di gioco %difficulty% di Jar of Marbles al livello %level% in %time%");
			it.AddStringEntry("BestScoreText","%name% ha giocato a Jar of Marbles su un %device% e ha ottenuto un nuovo punteggio massimo di %score% al livello %level% con un grado di gioco %difficulty%.");
			it.AddStringEntry("TieScoreText","%name% ha giocato a Jar of Marbles su un %device% e ha pareggiato il punteggio massimo di %score% al livello %level% con un grado di gioco %difficulty%.");
			it.AddStringEntry("ScoreText","%name% ha giocato con un grado di gioco %difficulty% di Jar of Marbles al livello %level% in %time% totalizzando %score%.");
			
			it.AddStringEntry("ScreenShots", "Schermate");
			
			it.AddStringEntry("GBD", "Il Great Ball Drop è un gioco con palla a caduta di gravità. Crea un percorso per guidare la palla nel canestro. Raccogli i gettoni e gareggia col tempo per migliorare il tuo punteggio. Sfida te stesso per vincere i premi migliori in 43 livelli di gioco Disponibile adesso in App-Store e Android Marketplace.");
			
			it.AddStringEntry("PercentSymbol", "%");
			
			it.AddStringEntry("MacStore","Disponibile anche nel Mac Store");
			
			it.AddStringEntry("Trivia1Title","Curiosità sulle biglie");
			it.AddStringEntry("Trivia1","Sono state trovate biglie in pietre semipreziose nella tomba di un bambino egiziano del 3.000 a.C.");
			it.AddStringEntry("Trivia2Title","Curiosità sulle biglie");
			it.AddStringEntry("Trivia2","Il primo giocattolo prodotto in massa sono state le biglie di ceramica, nel 1880. Al massimo della produzione, ne venivano realizzate più di un milione al giorno.");
			it.AddStringEntry("Trivia3Title","Curiosità sulle biglie");
			it.AddStringEntry("Trivia3","Si dice che, in gioventù, l'imperatore Augusto giocasse alle biglie con altri ragazzi in Africa.");
			it.AddStringEntry("Trivia4Title","Curiosità sulle biglie");
			it.AddStringEntry("Trivia4","In Inghilterra, prima di essere chiamate 'marbles', le biglie erano note come 'bowls' o 'knickers'.");
			it.AddStringEntry("Trivia5Title","Curiosità sulle biglie");
			it.AddStringEntry("Trivia5","Un chimico europeo di nome Arnold Fielder è responsabile delle famose colorazioni vivaci delle biglie Akro Agate.");
			it.AddStringEntry("Trivia6Title","Curiosità sulle biglie");
			it.AddStringEntry("Trivia6","Alcune biglie sono fluorescenti agli ultravioletti grazie all'aggiunta di uranio. I collezionisti le chiamano 'le fluorescenti'.");
			it.AddStringEntry("Trivia7Title","Curiosità sulle biglie");
			it.AddStringEntry("Trivia7","Nell'India settentrionale, la parola 'Krunche' indica sia un gioco con le biglie che le biglie stesse.");
			it.AddStringEntry("Trivia8Title","Curiosità sulle biglie");
			it.AddStringEntry("Trivia8","Molti pensano che le biglie in pietra chiamate 'Bennington' siano originarie di Bennington, nel Vermont. In realtà sono importate dalla Germania.");
			it.AddStringEntry("Trivia9Title","Curiosità sulle biglie");
			it.AddStringEntry("Trivia9","Nel 1925, le biglie prodotte dalla Akro Agate Company costavano un penny ciascuna.");
			it.AddStringEntry("Trivia10Title","Curiosità sulle biglie");
			it.AddStringEntry("Trivia10","Tutte le biglie sono sferiche ma non tutte le sfere sono biglie. Le biglie normalmente sono più piccole di 7 cm e sono in vendita come 'giocattoli'.");
			it.AddStringEntry("Trivia11Title","Curiosità sulle biglie");
			it.AddStringEntry("Trivia11","Molti collezionisti chiamano le biglie 'mib', dalla parola latina che significa 'biglia'.");
			it.AddStringEntry("Trivia12Title","Curiosità sui vasi");
			it.AddStringEntry("Trivia12","I primi vasi di vetro risalgono al 7.000 a.C. Erano in vetro naturale come ossidiana, onice o agata cristallina.");
			it.AddStringEntry("Trivia13Title","Curiosità sui vasi");
			it.AddStringEntry("Trivia13","Il primo forno per la fusione di vetro in America risale ai primi anni del 1600, nella colonia di Jamestown.");
			it.AddStringEntry("Trivia14Title","Curiosità sui vasi");
			it.AddStringEntry("Trivia14","La soffiatrice automatica di bottiglie di vetro è stata inventata nel 1903. Oggi una sola soffiatrice moderna produce 1 milione di bottiglie al giorno.");
			it.AddStringEntry("Trivia15Title","Curiosità sui vasi");
			it.AddStringEntry("Trivia15","La soffiatura del vetro per realizzare vasi, bottiglie e ciotole risale all'anno 1 a.C. in Siria.");
			
			it.AddStringEntry("2minutes", "2 minuti");
			it.AddStringEntry("4minutes", "4 minuti");
			it.AddStringEntry("12minutes", "8 minuti");
			it.AddStringEntry("35minutes", "20 minuti");
			
			//Race
			it.AddStringEntry("Race","Gara a tempo");
			
			// Timed
			it.AddStringEntry("Timed","Tempo fisso");
			
			// Stuff
			it.AddStringEntry("TryAgain", "Riprova");
			it.AddStringEntry("Remaining", "Biglie rimaste");
			it.AddStringEntry("NextJar","Vasetto successivo");
			it.AddStringEntry("PrevJar","Vasetto precedente");
			it.AddStringEntry("DropSpeed","Velocità di caduta delle biglie");
			
			// Instructions21 to 24 hold a line-split form of a score rule and appear in the
			// Italian, English and French blocks; Instructions25 follows empty, as in most blocks.
			it.AddStringEntry("Instructions21","raggiungi il punteggio");
			it.AddStringEntry("Instructions22","più alto che puoi prima che scada il");
			it.AddStringEntry("Instructions23","tempo. La caduta delle biglie fuori");
			it.AddStringEntry("Instructions24","dal vasetto ti costa 10 secondi!");
			it.AddStringEntry("Instructions25","");
			
			it.AddStringEntry("BestTimeRace","Miglior tempo rimasto");
			it.AddStringEntry("GameTimeRace","Tempo rimasto");
			it.AddStringEntry("DropStart","Fai cadere una biglia per iniziare");
			
			// Pause Menu
			it.AddStringEntry("Pause","Gioco in pausa");
			it.AddStringEntry("Resume","Riprendi");
			
			// Options
			it.AddStringEntry("Average","Media");
			it.AddStringEntry("Ambience","Ambiente");
			it.AddStringEntry("BestAverage","* Miglior/Media");
			it.AddStringEntry("Leaderboards","Punteggio");
			
			// Harrassment for ratings
			it.AddStringEntry("Awesome","Impressionante");
			it.AddStringEntry("Amazing","Stupefacente");
			it.AddStringEntry("Fantastic","Fantastico");
			it.AddStringEntry("Incredible","Incredibile");
			it.AddStringEntry("Unbelievable","Fenomenale");
			it.AddStringEntry("Excellent","Eccellente");
			it.AddStringEntry("RestorePurchase","Già acquistatoé");
			it.AddStringEntry("BuyLater","Più tardi");
			
			// Ask a friend
			it.AddStringEntry("TellFriend","Spargi la voce!");
			it.AddStringEntry("TellFriendSubject","Prova Jar of Marbles");
			it.AddStringEntry("TellFriendBody1","Ciao!");
			it.AddStringEntry("TellFriendBody2","Ho appena giocato a Jar of Marbles e ti consiglio di provarlo! È uno dei fantastici giochi arcade di DalriVel.");
			it.AddStringEntry("TellFriendBody3","Segui il link per scaricarlo su iPad, iPhone o iPod touch!");
			it.AddStringEntry("TellFriendLinkFree","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfree&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles%2Fid535303811%3Fmt%3D8");
			it.AddStringEntry("TellFriendLinkFull","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfull&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles-full%2Fid535306835%3Fmt%3D8");
			
			// Options menu
			it.AddStringEntry("About","Info");
			it.AddStringEntry("Support","Assistenza");
			it.AddStringEntry("PrivacyPolicy","Informativa sulla privacy");
			it.AddStringEntry("TermsOfUse","Condizioni d'Uso");
			
			// Rating menu
			it.AddStringEntry("RateNow","Valutalo ora!");
			it.AddStringEntry("Rate1","Ti stai divertendo con Jar of Marbles?");
			it.AddStringEntry("Rate2","Faccelo sapere, valutalo ora.");
			it.AddStringEntry("FreeGames","Giochi Gratis");
			it.AddStringEntry("PleaseWait","Attendi...");
			it.AddStringEntry("Features","Caratteristiche del gioco");
			
			// Item stuff
			Database Features = it.CreateSubDB("Features");
			Features.AddFloatEntry("ScaleX", 0.35f);
			Features.AddFloatEntry("ScaleY", 0.35f);
			
			Database update = it.CreateSubDB("Gumballs-MainMenu");
			// Gumballs-MainMenu and PremiumButton-MainMenu further down are sized only in this
			// block, at 0.00068 and 0.00055.
			update.AddFloatEntry("ScaleX", 0.00068f);
			
			Database buy2 = it.CreateSubDB("RestorePurchase");
			buy2.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Later = it.CreateSubDB("BuyLater");
			Later.AddFloatEntry("ScaleX", 0.0011f);
			
			Database MainMenuPrompt = it.CreateSubDB("MainMenu-RatePrompt");
			MainMenuPrompt.AddFloatEntry("ScaleX", 0.00145f);
			
			Database tellafriend = it.CreateSubDB("TellFriend-MainMenu");
			tellafriend.AddFloatEntry("ScaleX", 0.0008f);
			//options
			Database About = it.CreateSubDB("About-Options");
			About.AddFloatEntry("X",-1.893f		);
			
			Database support = it.CreateSubDB("Support-Options");
			// Options labels take 0.00095 here, between the Spanish 0.0009 and the Dutch 0.001.
			support.AddFloatEntry("ScaleX", 0.00095f);
			
			Database privacy = it.CreateSubDB("PrivacyPolicy-Options");
			privacy.AddFloatEntry("ScaleX", 0.00095f);
			
			Database terms = it.CreateSubDB("TermsOfUse-Options");
			terms.AddFloatEntry("ScaleX", 0.00095f);
			
			Database MainMenu = it.CreateSubDB("MainMenu-Options");
			MainMenu.AddFloatEntry("ScaleX", 0.00095f);
			
			Database NextBall = it.CreateSubDB("NextBall");
			NextBall.AddFloatEntry("ScaleX", 0.00045f);
			
			Database TimedInGame = it.CreateSubDB("Elimination-InGame");
			// The local is called TimedInGame but the name created is Elimination-InGame; the
			// string argument, not the variable name, decides which entry is made.
			TimedInGame.AddFloatEntry("ScaleX", 0.00045f);
			
			Database lang = it.CreateSubDB("DefaultLanguage");
			lang.AddFloatEntry("ScaleX",0.0009f);
			
			Database scext = it.CreateSubDB("BestScore");
			scext.AddFloatEntry("ScaleX", 0.0006f);
			
			Database btext = it.CreateSubDB("BestTime");
			// BestTime and Time are sized at 0.0004 only in this block.
			btext.AddFloatEntry("ScaleX", 0.0004f);
			
			Database timeext = it.CreateSubDB("Time");
			timeext.AddFloatEntry("ScaleX", 0.0004f);
			
			Database twit = it.CreateSubDB("Tweet");
			// Tweet is 0.001 here, matching the other Italian social entries further down.
			twit.AddFloatEntry("ScaleX", 0.001f);
			
			Database mainm = it.CreateSubDB("MainMenu");
			mainm.AddFloatEntry("ScaleX", 0.001f);
			
			Database Next = it.CreateSubDB("NextJar");
			Next.AddFloatEntry("ScaleX", 0.001f);
			
			Database Previous = it.CreateSubDB("PrevJar");
			Previous.AddFloatEntry("ScaleX", 0.001f);
			
			Database Nextlevel = it.CreateSubDB("Next");
			// Next and Previous are created here under the locals Nextlevel and Previouslevel
			// because the names Next and Previous are already taken by the NextJar and PrevJar
			// handles in this block.
			Nextlevel.AddFloatEntry("ScaleX", 0.001f);
			
			Database Previouslevel = it.CreateSubDB("Previous");
			Previouslevel.AddFloatEntry("ScaleX", 0.001f);
			
			Database retry = it.CreateSubDB("Restart");
			retry.AddFloatEntry("ScaleX", 0.001f);
			
			Database okay = it.CreateSubDB("ReturnGame");
			okay.AddFloatEntry("ScaleX", 0.001f);
			
			Database cust = it.CreateSubDB("Customize");
			cust.AddFloatEntry("ScaleX", 0.001f);
			
			Database Difficulty = it.CreateSubDB("Difficulty");
			Difficulty.AddFloatEntry("ScaleX", 0.43f);
			
			Database GameMode = it.CreateSubDB("GameMode");
			GameMode.AddFloatEntry("ScaleX", 0.43f);
			
			Database GameTime = it.CreateSubDB("GameTime");
			GameTime.AddFloatEntry("ScaleX", 0.43f);
			
			// Premium
			Database buy = it.CreateSubDB("BuyNow");
			buy.AddFloatEntry("ScaleX", 0.0011f);
			
			Database No = it.CreateSubDB("No");
			No.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Yes = it.CreateSubDB("Yes");
			Yes.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Remind = it.CreateSubDB("Remind");
			Remind.AddFloatEntry("ScaleX", 0.0011f);
			
			Database upgrade = it.CreateSubDB("PremiumButton-MainMenu");
			upgrade.AddFloatEntry("ScaleX",0.00055f);
			
			// Facebook and twitter login/post
			Database Facebook = it.CreateSubDB("Facebook");
			Facebook.AddFloatEntry("ScaleX", 0.001f);
			
			Database LoginFacebook = it.CreateSubDB("LoginFacebook");
			LoginFacebook.AddFloatEntry("ScaleX", 0.001f);
			
			Database LoginTwitter = it.CreateSubDB("LoginTwitter");
			LoginTwitter.AddFloatEntry("ScaleX", 0.001f);
			
			Database ErrorOk = it.CreateSubDB("StoreError-Notify");
			ErrorOk.AddFloatEntry("ScaleX", 0.5f);
			ErrorOk.AddFloatEntry("ScaleY", 0.5f);
		}
		
		// English
		{
			// English branch under en. Its nested part is short: it sizes the in-game mode labels,
			// the language and prompt buttons, and the purchase buttons, with no MainMenu, Next or
			// Restart entries.
			Database en = this.db.CreateSubDB("en");
			
			// NumTrivia is an int here, matching the fifteen trivia pairs below.
			en.AddIntEntry("NumTrivia", 15);
			
			// Main Menu
			en.AddStringEntry("Play","Play");
			en.AddStringEntry("NextBall","Next Marble");
			
			// Difficulties, and Modes
			en.AddStringEntry("Beginner","Beginner");
			en.AddStringEntry("Easy","Easy");
			en.AddStringEntry("Medium","Medium");
			// The key Hard shows Difficult in English, a clear case of the key naming a slot
			// rather than the wording.
			en.AddStringEntry("Hard","Difficult");
			
			// Main Menu
			en.AddStringEntry("Options","Options");
			en.AddStringEntry("More","More");
			en.AddStringEntry("Quit","Quit");
			
			// In Game Options
			en.AddStringEntry("Music","Music");
			en.AddStringEntry("Next","Next");
			en.AddStringEntry("Previous","Previous");
			en.AddStringEntry("NoAds","Unlock Now");
			
			// Instructions
			en.AddStringEntry("Instructions","Instructions");
			
			// More Menu
			en.AddStringEntry("Moregames","More Games");
			en.AddStringEntry("Backmenu","Back to Menu");
			en.AddStringEntry("Menu","Menu");
			en.AddStringEntry("MainMenu","Main Menu");
			en.AddStringEntry("Backstyle","Back to style");
			
			// Game Modes
			en.AddStringEntry("Elimination","Clear the Jar");
			en.AddStringEntry("Freestyle","Free Play");
			
			// Score
			en.AddStringEntry("Time","Time");
			en.AddStringEntry("Score","Score");
			en.AddStringEntry("BestScore","High Score");
			// BestTime ends in a colon and a space, both part of the stored text in this block.
			en.AddStringEntry("BestTime","Best: ");
			
			// Game Types
			en.AddStringEntry("SimpleBowl","Plain Bowl");
			en.AddStringEntry("Tiers","Tiers");
			en.AddStringEntry("Aquarium","Aquarium");
			en.AddStringEntry("Vases","Vases");
			en.AddStringEntry("Difficulty","Difficulty");
			en.AddStringEntry("Cascade","Cascade");
			// Minutes
			en.AddStringEntry("3minutes", "3 Minutes");
			en.AddStringEntry("5minutes", "5 minutes");
			en.AddStringEntry("10minutes", "10 minutes");
			en.AddStringEntry("15minutes", "15 minutes");
			en.AddStringEntry("20minutes", "20 minutes");
			
			// Instructions
			en.AddStringEntry("Didyouknow","Did you know");
			en.AddStringEntry("Instructions0",		
				"Make the marbles vanish by matching three or more of the same color. Marbles appear above the jar; drag and drop them with your mouse."
			);
			// Mobile form of the first instruction; the mouse form above is one call spread over
			// several source lines.
			en.AddStringEntry("Instructions0Mobile", "Make the marbles vanish by matching three or more of the same color. Marbles appear above the jar; drag and drop them with your finger.");
			
			en.AddStringEntry("Instructions01", "But be careful: Gravity takes over when you let go!");
			
			en.AddStringEntry("Instructions02", 
"Empty the jar as fast as you can. But don't waste any marbles: dropping marbles outside the jar costs you 10 seconds!"
			);
			en.AddStringEntry("Instructions03", 
"Get rid of as many marbles as you can in a fixed amount of time. Dropping Marbles outside the jar costs you 10 seconds!"
			);
			en.AddStringEntry("Instructions04", 
"Just you and a limitless supply of marbles. No score or timer to worry about."
			);
			en.AddStringEntry("Instructions05", 
"Achieve the highest score you can before the clock runs out. Dropping marbles outside the jar costs you 10 seconds! Each second is worth 10 points."
			);		
			
			// Short-line instructions for English; the break points are placed for English word
			// lengths and differ from the other languages.
			en.AddStringEntry("Instructions1", "Make the marbles vanish by matching");
			en.AddStringEntry("Instructions2", "three or more of the same color.");
			en.AddStringEntry("Instructions3", "Marbles appear above the jar; drag and");
			
			en.AddStringEntry("Instructions4", "drop them with your finger.");
			
			en.AddStringEntry("Instructions41", "drop them with your finger or mouse.");
			en.AddStringEntry("Instructions42", "drop them with your mouse.");
			en.AddStringEntry("Instructions4f", "");
			
			en.AddStringEntry("Instructions5", "But be careful: Gravity takes over when");
			en.AddStringEntry("Instructions6", "you let go!");
			
			en.AddStringEntry("Instructions8", ": Empty the jar as fast as");
			en.AddStringEntry("Instructions9", "you can. But don't waste any marbles:");
			en.AddStringEntry("Instructions10", "dropping marbles outside the jar costs");
			en.AddStringEntry("Instructions11", "you 10 seconds!");
			en.AddStringEntry("Instructions12", ": Get rid of as many");
			en.AddStringEntry("Instructions13", "marbles as you can before the clock");
			en.AddStringEntry("Instructions14", "runs out. Dropping marbles outside the");
			en.AddStringEntry("Instructions15", "jar costs you 10 points. More marbles");
			en.AddStringEntry("Instructions16", "pour in if the jar gets low.");
			en.AddStringEntry("Instructions16f", "");
			en.AddStringEntry("Instructions17", ": Just you, a jar and a limitless");
			en.AddStringEntry("Instructions18", "supply of marbles. No score or timer to");
			en.AddStringEntry("Instructions19", "worry about.");
			en.AddStringEntry("Instructions20", "");
			
			// Multiple choice options
			en.AddStringEntry("English", "English");
			en.AddStringEntry("French", "Français");
			en.AddStringEntry("Spanish", "Español");
			en.AddStringEntry("Portuguese", "Portuguese");
			en.AddStringEntry("German", "Deutsch");
			en.AddStringEntry("Language", "Languages");
			en.AddStringEntry("DefaultLanguage", "System Default");
			
			// Game over
			en.AddStringEntry("Congrats", "Congratulations!");
			en.AddStringEntry("TimesUp", "Time's Up!");
			en.AddStringEntry("Dropped", "Marbles Dropped:");
			en.AddStringEntry("Percent", "Match Percentage:");
			en.AddStringEntry("Dumped", "Marbles Dumped:");
			en.AddStringEntry("GameTime", "Game Time");
			
			en.AddStringEntry("Match", "Match");
			
			en.AddStringEntry("Restart", "Restart");
			
			en.AddStringEntry("HourSeparator", ":");
			en.AddStringEntry("MinuteSeparator",":");
			en.AddStringEntry("SecondSeparator", "");
			en.AddStringEntry("SecondSeparatorAlt",".");
			en.AddStringEntry("ThousandSeparator",",");
			
			en.AddStringEntry("Cascades", "Cascades:");
			en.AddStringEntry("SoundFX","Sound Effects");
			en.AddStringEntry("UseLaser","Use Laser Pointer");
			en.AddStringEntry("UseNextMarble","Show Next Marble");
			en.AddStringEntry("UseTouch","Use Touch Display");
			en.AddStringEntry("ReturnGame","Resume");
			en.AddStringEntry("ChooseLanguage","Choose Language");
			
			// Social networking
			en.AddStringEntry("LoginTwitter","Login");
			en.AddStringEntry("Tweet","Tweet");
			en.AddStringEntry("PostFacebook","Post");
			en.AddStringEntry("LoginFacebook","Login");
			en.AddStringEntry("TryLater","Please try again later");
			en.AddStringEntry("FacebookError","Unable to connect to Facebook");
			en.AddStringEntry("TwitterError","Unable to connect to Twitter");
			en.AddStringEntry("StoreError","Unable to connect to the store");
			en.AddStringEntry("FacebookSuccess1","Successfully posted to");
			en.AddStringEntry("FacebookSuccess2","Facebook");
			en.AddStringEntry("TwitterSuccess1","Successfully tweeted");
			en.AddStringEntry("TwitterSuccess2","");
			en.AddStringEntry("Review1","Would you like to rate");
			en.AddStringEntry("Review2","Jar of Marbles?");
			en.AddStringEntry("Yes","Yes, please");
			en.AddStringEntry("No","No, thank you");
			en.AddStringEntry("Remind","Remind me later");
			en.AddStringEntry("RateURLFree","http://itunes.apple.com/us/app/id535303811");
			en.AddStringEntry("RateURLFull","http://itunes.apple.com/us/app/id535306835");
			en.AddStringEntry("ScreenResolution","Screen Resolution");
			en.AddStringEntry("Resolution","Resolution");
			en.AddStringEntry("GBDURL","http://itunes.apple.com/us/app/id392304148");
			en.AddStringEntry("GBDURLIPAD","http://itunes.apple.com/us/app/id392290072");
			
			en.AddStringEntry("DidYouKnow","Did you know?");
			en.AddStringEntry("TipTurnOffAds","Turn off advertising by upgrading");
			en.AddStringEntry("TipTurnOffAds2","to the Premium Edition");
			en.AddStringEntry("TipLaser","Press and hold to show the");
			en.AddStringEntry("TipLaser2","laser pointer");
			en.AddStringEntry("TipMultiplier","Cascading marbles increase");
			en.AddStringEntry("TipMultiplier2","your score multiplier");
			en.AddStringEntry("TipLaserUnhide","Use the laser pointer to");
			en.AddStringEntry("TipLaserUnhide2","reveal hidden balls");
			en.AddStringEntry("Finished","Done");
			
			// The English record templates end with a question to the reader, so they are longer
			// than TimeText and ScoreText; ScoreText uses both %time% and %score%.
			en.AddStringEntry("BestTimeText","%name% played Jar of Marbles on a %device% and beat the best time on the %level% level playing a %difficulty% game. The new best time is %time%. Can you beat it?");
			en.AddStringEntry("TieTimeText","%name% played Jar of Marbles on a %device% and tied the fastest time on the %level% level playing a %difficulty% game with a time of %time%");
			en.AddStringEntry("TimeText","%name% played a %difficulty% game of Jar of Marbles on the %level% level in %time%");
			en.AddStringEntry("BestScoreText","%name% played Jar of Marbles on a %device% and achieved a new high score of %score% on the %level% level playing a %difficulty% game. Can you beat it?");
			en.AddStringEntry("TieScoreText","%name% played Jar of Marbles on a %device% and tied the high score of %score% on the %level% level playing a %difficulty% game.");
			en.AddStringEntry("ScoreText","%name% played a %difficulty% game of Jar of Marbles on the %level% level in %time% and scored %score%.");
			
			en.AddStringEntry("ScreenShots", "Screen Shots");
			
			en.AddStringEntry("GBD", "The Great Ball Drop is a physics-based ball drop puzzler. Draw a path to guide the ball to the basket. Pick up tokens and race the clock to up your score. Challenge yourself to win the best prizes in 43 levels of play Available now in the App-Store and Android Marketplace.");
			
			// premium stuff
			en.AddStringEntry("PremiumUpgrade","Upgrade to Premium");
			en.AddStringEntry("PremiumText","This free version of Jar of Marbles is supported by advertising, but you can disable advertising by upgrading to the premium version. You will get a larger play area, plus you will be able to:");
			en.AddStringEntry("Premium1","This free version of Jar of Marbles is supported by advertising,");
			en.AddStringEntry("Premium2","but you can disable advertising by upgrading to the premium version.");
			en.AddStringEntry("Premium3","Customize marbles and backgrounds");
			en.AddStringEntry("Premium4","Play with seven more jar types");
			en.AddStringEntry("Premium5","Apply the single upgrade to all your devices");
			en.AddStringEntry("Premium6","Upgrading is seamless and immediate");
			en.AddStringEntry("Features","Features");
			en.AddStringEntry("PremiumButton","Unlock Now");
			en.AddStringEntry("BuyNow","Unlock Now");
			en.AddStringEntry("Customize","Customize");
			en.AddStringEntry("ChangeBackground","Backgrounds");
			en.AddStringEntry("ChangeMarbles","Marbles");
			en.AddStringEntry("BambooDay","Zen Garden Day");
			en.AddStringEntry("BambooNight","Zen Garden Night");
			en.AddStringEntry("Mason","Got Jam?");
			en.AddStringEntry("Ming","Ming");
			en.AddStringEntry("Gumballs","Gumballs");
			en.AddStringEntry("Wine","Wine");
			
			en.AddStringEntry("NoStore","Unable to contact the App Store");
			en.AddStringEntry("PurchaseCancelled","The purchase was cancelled");
			
			en.AddStringEntry("CurrentResolution",				"Current Resolution");
			en.AddStringEntry("NewResolution",				"New Resolution");
			en.AddStringEntry("PercentSymbol", "%");
			
			en.AddStringEntry("MacStore","Also available in the Mac Store");
			
			// English trivia keep three forms of each fact: the full sentence under TriviaN, and
			// the same words split over two lines as TriviaNa and TriviaNb, so a change to a fact
			// has to be made in all three.
			en.AddStringEntry("Trivia1Title","Marble Trivia");
			en.AddStringEntry("Trivia1","Marbles made of semi-precious stones were found in an Egyptian child's tomb dating back to 3,000 BC");
			en.AddStringEntry("Trivia1a","Marbles made of semi-precious stones were found in");
			en.AddStringEntry("Trivia1b","an Egyptian child's tomb dating back to 3,000 BC");
			en.AddStringEntry("Trivia2Title","Marble Trivia");
			en.AddStringEntry("Trivia2","The first mass produced children's toy were clay marbles in 1880. At peak production more than 1 million were made in a day.");
			en.AddStringEntry("Trivia2a","The first mass produced children's toy were clay marbles in 1880");
			en.AddStringEntry("Trivia2b","At peak production more than 1 million were made in a day.");
			en.AddStringEntry("Trivia3Title","Marble Trivia");
			en.AddStringEntry("Trivia3","In his youth, Emperor Augustus was reported to have played a game like marbles with Moorish boys.");
			en.AddStringEntry("Trivia3a","In his youth, Emperor Augustus was reported");
			en.AddStringEntry("Trivia3b","to have played a game like marbles with Moorish boys");
			en.AddStringEntry("Trivia4Title","Marble Trivia");
			
			en.AddStringEntry("Trivia4","In England, before marbles were called 'marbles' they were known as 'knickers' or 'bowls'.");
			en.AddStringEntry("Trivia4a","In England, before marbles were called 'marbles'");
			en.AddStringEntry("Trivia4b","they were known as 'bowls' or 'knickers'");
			en.AddStringEntry("Trivia5Title","Marble Trivia");
			
			en.AddStringEntry("Trivia5","An old world chemist named Arnold Fielder is responsible for the vivid color combinations famous in Akro Agate marbles.");
			en.AddStringEntry("Trivia5a","An old world chemist named Arnold Fielder is responsible for the");
			en.AddStringEntry("Trivia5b","vivid color combinations famous in Akro Agate marbles");
			en.AddStringEntry("Trivia6Title","Marble Trivia");
			
			en.AddStringEntry("Trivia6","Some marbles flouresce under black light due to the addition of uranium. Marble collectors refer to these as 'flourescents'.");
			en.AddStringEntry("Trivia6a","Some marbles flouresce under black light due to the addition of");
			en.AddStringEntry("Trivia6b","uranium. Marble collectors refer to these as 'flourescents'");
			en.AddStringEntry("Trivia7Title","Marble Trivia");
			
			en.AddStringEntry("Trivia7","In North India the term 'Krunche' is used to refer to a game played with marbles and the marbles themselves");
			en.AddStringEntry("Trivia7a","In North India the term 'Krunche' is used to refer to a game");
			en.AddStringEntry("Trivia7b","played with marbles and the marbles themselves");
			en.AddStringEntry("Trivia8Title","Marble Trivia");
			
			en.AddStringEntry("Trivia8","Stoneware marbles called 'Benningtons' were believed to originate in Bennington VT, but in fact are imported from Germany.");
			en.AddStringEntry("Trivia8a","Stoneware marbles called 'Benningtons' were believed to originate");
			en.AddStringEntry("Trivia8b","in Bennington VT, but in fact are imported from Germany.");			
			en.AddStringEntry("Trivia9Title","Marble Trivia");
			
			en.AddStringEntry("Trivia9","In 1925, marbles produced by the Akro Agate Company cost one penny each.");
			en.AddStringEntry("Trivia9a","In 1925, marbles produced by the Akro Agate Company");
			en.AddStringEntry("Trivia9b","cost one penny each.");
			en.AddStringEntry("Trivia10Title","Marble Trivia");
			
			en.AddStringEntry("Trivia10","All marbles are spherical but not all spheres are marbles. Marbles are generally less than 3 inches as sold as a toy.");
			en.AddStringEntry("Trivia10a","All marbles are spherical but not all spheres are marbles. Marbles");
			en.AddStringEntry("Trivia10b","are generally less than 3 inches and sold as a 'toy'");
			en.AddStringEntry("Trivia11Title","Marble Trivia");
			
			en.AddStringEntry("Trivia11","Most collectors call marbles 'mibs' after the Latin word for 'marbles'.");
			en.AddStringEntry("Trivia11a","Most collectors call marbles 'mibs' after the");
			en.AddStringEntry("Trivia11b","Latin word for 'marbles'");
			en.AddStringEntry("Trivia12Title","Jar Trivia");
			
			en.AddStringEntry("Trivia12","Glass jars first appeared in about 7,000 BC, made from natural glass such as obsidian, onyx or crystal agate.");
			en.AddStringEntry("Trivia12a","Glass jars first appeared in about 7,000 BC, made from");
			en.AddStringEntry("Trivia12b","natural glass such as obsidian, onyx or crystal agate.");
			en.AddStringEntry("Trivia13Title","Jar Trivia");
			
			en.AddStringEntry("Trivia13","The first American glass melting furnace was built in the early 1600's in the Jamestown colony.");
			en.AddStringEntry("Trivia13a","The first American glass melting furnace was built");
			en.AddStringEntry("Trivia13b","in the early 1600's in the Jamestown colony");			
			en.AddStringEntry("Trivia14Title","Jar Trivia");
			
			en.AddStringEntry("Trivia14","The automatic glass bottle blowing machine was created in 1903. Today a single machine can produce 1 million bottles a day.");
			en.AddStringEntry("Trivia14a","The automatic glass bottle blowing machine was created in 1903.");
			en.AddStringEntry("Trivia14b","Today a single modern machine can produce 1 million bottles a day");
			en.AddStringEntry("Trivia15Title","Jar Trivia");
			
			en.AddStringEntry("Trivia15","Blowing glass to make jars, bottles and bowls dates back to 1 BC, in Syria.");
			en.AddStringEntry("Trivia15a","Blowing glass to make jars, bottles and bowls dates back to");
			en.AddStringEntry("Trivia15b","1 BC, Syria.");
			
			// Additional Game times to match iOS version
			en.AddStringEntry("2minutes", "2 Minutes");
			en.AddStringEntry("4minutes", "4 Minutes");
			// As in every block, 12minutes and 35minutes show 8 and 20 minutes.
			en.AddStringEntry("12minutes", "8 Minutes");
			en.AddStringEntry("35minutes", "20 Minutes");
			
			//Race
			en.AddStringEntry("Race","Race the Clock");
			
			// Timed
			en.AddStringEntry("Timed","Fixed Time");
			
			// Stuff
			en.AddStringEntry("TryAgain", "Try Again");
			en.AddStringEntry("Remaining", "Marbles Remaining");
			en.AddStringEntry("NextJar","Next Jar");
			en.AddStringEntry("PrevJar","Previous Jar");
			en.AddStringEntry("DropSpeed","Marble drop speed");
			
			// Instructions7 is added late in this block, after the mode and speed labels.
			en.AddStringEntry("Instructions7", "Enjoy four play styles");
			//Elimination 2.0
			en.AddStringEntry("Instructions21",": Achieve the highest");
			en.AddStringEntry("Instructions22","score you can before the clock runs");
			en.AddStringEntry("Instructions23","out. Dropping marbles outside of the");
			en.AddStringEntry("Instructions24","jar costs you 10 seconds!");
			en.AddStringEntry("Instructions25","");
			
			en.AddStringEntry("BestTimeRace","Best Time Remaining");
			en.AddStringEntry("GameTimeRace","Time Remaining");
			en.AddStringEntry("DropStart","Drop a marble to start");
			
			// Pause Menu
			en.AddStringEntry("Pause","Game Paused");
			en.AddStringEntry("Resume","Resume");
			
			// Options
			en.AddStringEntry("BestAverage","* Best/Average");
			en.AddStringEntry("Ambience","Ambient Sounds");
			en.AddStringEntry("Average","Average");
			en.AddStringEntry("Leaderboards","Scores");
			
			// Harrassment for ratings
			en.AddStringEntry("Awesome","Awesome");
			en.AddStringEntry("Amazing","Amazing");
			en.AddStringEntry("Fantastic","Fantastic");
			en.AddStringEntry("Incredible","Incredible");
			en.AddStringEntry("Unbelievable","Unbelievable");
			en.AddStringEntry("Excellent","Excellent");
			en.AddStringEntry("RestorePurchase","Already Purchased");
			en.AddStringEntry("BuyLater","Later");
			
			// Ask a friend
			en.AddStringEntry("TellFriend","Tell A Friend");
			en.AddStringEntry("TellFriendSubject","Check out Jar of Marbles");
			en.AddStringEntry("TellFriendBody1","Hi!");
			en.AddStringEntry("TellFriendBody2","I just played a game of Jar of Marbles and thought you should check it out. It’s a fun Match 3 game from DalriVel!!");
			en.AddStringEntry("TellFriendBody3","Follow the link to get it for your iPad, iPhone, or iPod touch!");
			en.AddStringEntry("TellFriendLinkFree","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfree&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles%2Fid535303811%3Fmt%3D8");
			en.AddStringEntry("TellFriendLinkFull","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfull&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles-full%2Fid535306835%3Fmt%3D8");
			
			// Options menu
			en.AddStringEntry("About","About");
			en.AddStringEntry("Support","Support");
			en.AddStringEntry("PrivacyPolicy","Privacy Policy");
			en.AddStringEntry("TermsOfUse","Terms of Use");
			
			// Rating menu
			en.AddStringEntry("RateNow","Rate It Now");
			en.AddStringEntry("Rate1","Enjoying Jar of Marbles?");
			en.AddStringEntry("Rate2","Let us know, rate it now.");
			en.AddStringEntry("FreeGames","Free Games");
			en.AddStringEntry("PleaseWait","Please Wait...");
			
			// Item stuff
			Database Features = en.CreateSubDB("Features");
			Features.AddFloatEntry("ScaleX", 0.5f);
			Features.AddFloatEntry("ScaleY", 0.5f);
			
			Database Elimination = en.CreateSubDB("Elimination-InGame");
			// The -InGame sizes differ by mode: 0.0006 for Elimination and Timed, 0.0005 for Race
			// and 0.0007 for Freestyle; this is the only block that sizes Freestyle-InGame.
			Elimination.AddFloatEntry("ScaleX", 0.0006f);
			
			Database Timed = en.CreateSubDB("Timed-InGame");
			Timed.AddFloatEntry("ScaleX", 0.0006f);
			
			Database Race = en.CreateSubDB("Race-InGame");
			Race.AddFloatEntry("ScaleX", 0.0005f);
			
			Database FreestyleInGame = en.CreateSubDB("Freestyle-InGame");	
			FreestyleInGame.AddFloatEntry("ScaleX", 0.0007f);
			
			Database DefaultLang = en.CreateSubDB("DefaultLanguage");
			DefaultLang.AddFloatEntry("ScaleX",0.0009f);
			
			Database loci = en.CreateSubDB("MainMenu-Localize");
			loci.AddFloatEntry("ScaleX",0.0012f);
			
			Database No = en.CreateSubDB("No");
			// No, Yes and Remind take 0.0012 here, a little above the 0.0011 used by most blocks.
			No.AddFloatEntry("ScaleX", 0.0012f);
			
			Database Yes = en.CreateSubDB("Yes");
			Yes.AddFloatEntry("ScaleX", 0.0012f);
			
			Database Remind = en.CreateSubDB("Remind");
			Remind.AddFloatEntry("ScaleX", 0.0012f);
			
			// Premium
			Database buy = en.CreateSubDB("BuyNow");
			// BuyNow, BuyLater and RestorePurchase share 0.001 in this block.
			buy.AddFloatEntry("ScaleX", 0.001f);
			
			Database buy2 = en.CreateSubDB("BuyLater");
			buy2.AddFloatEntry("ScaleX", 0.001f);
			
			Database buy3 = en.CreateSubDB("RestorePurchase");
			buy3.AddFloatEntry("ScaleX", 0.001f);
			
			Database ErrorOk = en.CreateSubDB("StoreError-Notify");
			ErrorOk.AddFloatEntry("ScaleX", 0.5f);
			ErrorOk.AddFloatEntry("ScaleY", 0.5f);
		}
		
		// French
		{
			// French branch under fr, with NumTrivia added as an int straight after the branch is
			// created.
			Database fr = this.db.CreateSubDB ("fr");
			
			// Int form of NumTrivia, matching the fifteen trivia pairs below.
			fr.AddIntEntry("NumTrivia", 15);
			
			// Main Menu
			fr.AddStringEntry("Play", "Jouer");
			fr.AddStringEntry("NextBall", "Bille suivante");
			
			// Difficulties, and Modes
			fr.AddStringEntry("Easy", "Facile");
			fr.AddStringEntry("Medium", "Modéré");
			fr.AddStringEntry("Hard", "Difficile");
			
			// Main Menu
			fr.AddStringEntry("Options", "Options");
			fr.AddStringEntry("More", "Plus");
			fr.AddStringEntry("Quit", "Quitter");
			
			// In Game Options
			fr.AddStringEntry("Music", "Musique");
			fr.AddStringEntry("Next", "Suivant");
			fr.AddStringEntry("Previous", "Précédent");
			fr.AddStringEntry("NoAds", "Désactiver les publicités");
			
			// Instructions
			fr.AddStringEntry("Instructions", "Instructions");
			
			// More Menu
			fr.AddStringEntry("Moregames", "Autres jeux");
			fr.AddStringEntry("Backmenu", "Retour au menu");
			fr.AddStringEntry("Menu", "Menu");
			fr.AddStringEntry("MainMenu", "Menu principal");
			fr.AddStringEntry("Backstyle", "Retour au style");
			fr.AddStringEntry("Back", "Retour");
			
			// Game Modes
			fr.AddStringEntry("Elimination", "Vider le bocal");
			fr.AddStringEntry("Freestyle", "Jeu libre");
			
			// Score
			fr.AddStringEntry("Time", "Temps");
			fr.AddStringEntry("Difficulty", "Difficulté");
			
			fr.AddStringEntry("Score", "Score");
			fr.AddStringEntry("BestScore", "Meilleur score");
			fr.AddStringEntry("BestTime", "Meilleur ");
			
			// Game Types
			fr.AddStringEntry("SimpleBowl", "Bocal simple");
			fr.AddStringEntry("Tiers", "Niveaux");
			fr.AddStringEntry("Aquarium", "Aquarium");
			fr.AddStringEntry("Vases", "Vases");
			fr.AddStringEntry("Cascade", "Cascade");
			
			// Minutes
			fr.AddStringEntry("3minutes", "3 minutes");
			fr.AddStringEntry("5minutes", "5 minutes");
			fr.AddStringEntry("10minutes", "10 minutes");
			fr.AddStringEntry("15minutes", "15 minutes");
			fr.AddStringEntry("20minutes", "20 minutes");
			
			// Instructions
			fr.AddStringEntry("Instructions0", "Faites disparaître les billes en faisant se toucher trois billes ou plus de la même couleur. Des billes apparaissent au-dessus du bocal ; attrapez-les à l'aide de la souris et faites-les tomber dans le bocal.");
			fr.AddStringEntry("Instructions0Mobile", "Faites disparaître les billes en faisant se toucher trois billes ou plus de la même couleur. Des billes apparaissent au-dessus du bocal ; attrapez-les avec un doigt et faites-les tomber dans le bocal.");
			fr.AddStringEntry("Instructions01", "Attention, soyez prudent : la pesanteur prend le dessus si vous lâchez prise !");
			fr.AddStringEntry("Instructions02", "Videz le bocal aussi vite que possible. Attention, ne gaspillez pas vos billes : si vous faites tomber des billes hors du bocal, cela vous coûtera 10 secondes !");
			fr.AddStringEntry("Instructions03", "Débarrassez-vous du maximum possible de billes avant la fin du compte à rebours. Si vous faites tomber des billes hors du bocal, cela vous coûtera 10 points. De nouvelles billes sont ajoutées dans le bocal lorsque ce dernier se vide.");
			fr.AddStringEntry("Instructions04", "Vous disposez d'un bocal et d'une quantité illimitée de billes. Amusez-vous librement: aucun score n'est tenu, aucun temps n'est chronométré.");
			fr.AddStringEntry("Instructions05", "Réalisez le plus haut score possible avant que le compte à rebours s'arrête. Faire tomber des billes en dehors du bocal vous coûte 10 secondes !");
			fr.AddStringEntry("Instructions1", "Faites disparaître les billes en faisant se");
			fr.AddStringEntry("Instructions2", "toucher deux ou trois billes de la même");
			fr.AddStringEntry("Instructions3", "couleur. Des billes apparaissent au-dessus");
			// The French line split uses its own scheme: Instructions42touch and Instructions42
			// carry the middle part for touch or mouse, Instructions4f finishes the sentence with
			// real text, and the long endings sit under Instructions41x and 42x, keys no other
			// block adds.
			fr.AddStringEntry("Instructions42touch", "du bocal ; attrapez-les avec un doigt et faites-");
			fr.AddStringEntry("Instructions41x", "avec un doigt ou à l’aide de la souris et faites-les tomber dans le bocal.");
			fr.AddStringEntry("Instructions42x", "à l’aide de la souris et faites-les tomber dans le bocal.");
			fr.AddStringEntry("Instructions42", "du bocal ; attrapez-les à l’aide de la souris et");
			fr.AddStringEntry("Instructions4f", "faites-les tomber dans le bocal.");
			fr.AddStringEntry("Instructions5", "Attention, soyez prudent : la pesanteur");
			fr.AddStringEntry("Instructions6", "prend le dessus si vous lâchez prise !");
			fr.AddStringEntry("Instructions8", ": videz le bocal aussi vite que ");
			fr.AddStringEntry("Instructions9", "possible. Attention, ne gaspillez pas vos");
			fr.AddStringEntry("Instructions10", "billes: si vous faites tomber des billes hors du");
			fr.AddStringEntry("Instructions11", "bocal, cela vous coûtera 10 secondes !");
			fr.AddStringEntry("Instructions12", " : débarrassez-vous du");
			fr.AddStringEntry("Instructions13", "maximum possible de billes avant la fin du");
			fr.AddStringEntry("Instructions14", "compte à rebours. Si vous faites tomber des");
			fr.AddStringEntry("Instructions15", "billes hors du bocal, cela vous coûtera 10 ");
			fr.AddStringEntry("Instructions16", "points. De nouvelles billes sont ajoutées dans");
			// Instructions16f continues the line from Instructions16 in this block, where the
			// other blocks store it empty.
			fr.AddStringEntry("Instructions16f", "le bocal lorsque ce dernier se vide.");
			fr.AddStringEntry("Instructions17", " : vous disposez d’un bocal et d’une");
			fr.AddStringEntry("Instructions18", "quantité illimitée de billes. Amusez-vous ");
			fr.AddStringEntry("Instructions19", "librement : aucun score n’est tenu, aucun");
			fr.AddStringEntry("Instructions20", "temps n’est chronométré.");
			
			fr.AddStringEntry("ScreenResolution","Résolution de l'écran");
			fr.AddStringEntry("Resolution","Résolution");
			
			// Multiple choice options
			fr.AddStringEntry("English", "English");
			fr.AddStringEntry("French", "Français");
			fr.AddStringEntry("Spanish", "Español");
			fr.AddStringEntry("Language", "Langues");
			fr.AddStringEntry("Portuguese", "Portuguese");
			fr.AddStringEntry("German", "Deutsch");
			fr.AddStringEntry("DefaultLanguage", "Langue par défaut");
			
			// Game over
			fr.AddStringEntry("Congrats", "Félicitations !");
			fr.AddStringEntry("TimesUp", "Temps écoulé !");
			fr.AddStringEntry("Dropped", "Billes lancées :");
			fr.AddStringEntry("Percent", "Pourcentage de réussite :");
			fr.AddStringEntry("Dumped", "Billes perdues :");
			fr.AddStringEntry("GameTime", "Temps réalisé ");
			
			fr.AddStringEntry("Match", "Assortiment");
			// Match3 to Match9 and their plural forms ending in s are added only in this block;
			// each value ends with a space that is kept as part of the text.
			fr.AddStringEntry("Match3","Triplet ");
			fr.AddStringEntry("Match4","Quadruplet ");
			fr.AddStringEntry("Match5","Quintuplet ");
			fr.AddStringEntry("Match6","Sextuplet ");
			fr.AddStringEntry("Match7","Septuplet ");
			fr.AddStringEntry("Match8","Octuplet ");
			fr.AddStringEntry("Match9","Nonuplet ");
			fr.AddStringEntry("Match3s","Triplets ");
			fr.AddStringEntry("Match4s","Quadruplets ");
			fr.AddStringEntry("Match5s","Quintuplets ");
			fr.AddStringEntry("Match6s","Sextuplets ");
			fr.AddStringEntry("Match7s","Septuplets ");
			fr.AddStringEntry("Match8s","Octuplets ");
			fr.AddStringEntry("Match9s","Nonuplets ");
			
			fr.AddStringEntry("Restart", "Redémarrer");
			
			fr.AddStringEntry("HourSeparator", ":");
			fr.AddStringEntry("MinuteSeparator",":");
			fr.AddStringEntry("SecondSeparator", "");
			fr.AddStringEntry("SecondSeparatorAlt",".");
			// ThousandSeparator is empty in French, unlike the comma or period of the other
			// blocks.
			fr.AddStringEntry("ThousandSeparator","");
			
			fr.AddStringEntry("Cascades", "Cascades :");
			fr.AddStringEntry("SoundFX","Effets sonores");
			fr.AddStringEntry("UseLaser","Utiliser le laser");
			fr.AddStringEntry("UseNextMarble","Montrer la prochaine bille");
			fr.AddStringEntry("UseTouch","Utiliser l’écran tactile");
			fr.AddStringEntry("ReturnGame","Retourner au jeu");
			fr.AddStringEntry("ChooseLanguage","Choisire une langue");
			
			// Social networking
			fr.AddStringEntry("LoginTwitter","Se connecter");
			fr.AddStringEntry("Tweet","Tweet");
			fr.AddStringEntry("PostFacebook","Afficher");
			fr.AddStringEntry("LoginFacebook","Se connecter");
			fr.AddStringEntry("TryLater","Veuillez essayer ulterieurement");
			fr.AddStringEntry("FacebookError","Impossible de se connecter à Facebook");
			fr.AddStringEntry("TwitterError","Impossible de se connecter à Twitter");
			fr.AddStringEntry("StoreError","Impossible de se connecter au magasin ");
			fr.AddStringEntry("FacebookSuccess1","Affichage réussi");
			fr.AddStringEntry("FacebookSuccess2","Facebook");
			fr.AddStringEntry("TwitterSuccess1","Tweet réussi");
			fr.AddStringEntry("TwitterSuccess2","");
			fr.AddStringEntry("Review1","Souhaitez-vous évaluer le");
			fr.AddStringEntry("Review2","jeu Jar of Marbles?");
			fr.AddStringEntry("Yes","Oui");
			fr.AddStringEntry("No","Non, merci");
			fr.AddStringEntry("Remind","Me demander plus tard");
			fr.AddStringEntry("RateURLFree","http://itunes.apple.com/us/app/id535303811");
			fr.AddStringEntry("RateURLFull","http://itunes.apple.com/us/app/id535306835");
			fr.AddStringEntry("GBDURL","http://itunes.apple.com/fr/app/id392304148");
			fr.AddStringEntry("GBDURLIPAD","http://itunes.apple.com/fr/app/id392290072");
			// The French templates put the %difficulty% token before a space and a period in some
			// cases; the spacing around tokens is part of the stored text.
			fr.AddStringEntry("BestTimeText","%name% a joué Jar of Marbles avec un %device% et a battu le meilleur temps du niveau %level% jouant un jeu %difficulty% . Le nouveau record à battre est %time%");
			fr.AddStringEntry("TieTimeText","%name% a joué Jar of Marbles avec un %device% et a egalé le meilleur temps du niveau %level% jouant un jeu %difficulty% en un temps de %time%");
			fr.AddStringEntry("TimeText","%name% a joué un jeu de difficulté %difficulty% du jeu Jar of Marbles avec le niveau %level% en un temps de %time%");
			fr.AddStringEntry("BestScoreText","%name% a joué Jar of Marbles avec un %device% et accompli un nouveau record de %score% sur le niveau %level% jouant un jeu %difficulty% .");
			fr.AddStringEntry("TieScoreText","%name% a joué Jar of Marbles avec un %device% et a egalé le meilleur score %score% du niveau %level% en jouant un jeu %difficulty%.");
			fr.AddStringEntry("ScoreText","%name% a joué un jeu %difficulty% du jeu Jar of Marbles de niveau %level% en un temps de %time% et a marqué %score%");
			
			fr.AddStringEntry("ScreenShots", "Captures d'écran");
			
			fr.AddStringEntry("GBD", "The Great Ball Drop est un jeu de chute de bille qui utilise la pesanteur. Dessinez un chemin pour faire tomber la balle dans le panier. Ramassez les jetons et faites la course contre la montre pour améliorer votre score Relevez le défi pour gagner le meilleur prix en 43 niveaux de jeu. Disponible maintenand sur l‘App-Store et Android Marketplace.");
			
			fr.AddStringEntry("Finished","Fini");
			
			fr.AddStringEntry("PercentSymbol", "%");
			
			fr.AddStringEntry("NoStore","Impossible de contacter l'Appstore");
			fr.AddStringEntry("PurchaseCancelled","L'achat a été annulé");
			fr.AddStringEntry("Beginner","Débutant");
			
			fr.AddStringEntry("MacStore","Aussi disponible dans le magasin Mac");
			
			// premium stuff
			fr.AddStringEntry("PremiumUpgrade","Acheter la version Premium");
			fr.AddStringEntry("PremiumText","Cette version gratuite de Jar of Marbles est subventionnée par les publicités mais vous pouvez y remédier en achetant la version Premium. Vous pourrez avoir une plus grande gamme de jeux et de plus vous pourrez :");
			fr.AddStringEntry("Premium1","Cette version gratuite de Jar of Marbles est subventionnée par les publicités");
			fr.AddStringEntry("Premium2","mais vous pouvez y remédier en achetant la version Premium.");
			fr.AddStringEntry("Premium3","Personnaliser les billes et l’arrière-plan");
			fr.AddStringEntry("Premium4","Jouer avec plus the types de bocaux");
			fr.AddStringEntry("Premium5","Avoir une seule mise à jour pour tous vos appareils");
			fr.AddStringEntry("Premium6","L’achat de la version Premium est facile et immédiat");
			fr.AddStringEntry("PremiumButton","Acheter Premium");
			
			fr.AddStringEntry("BuyNow","Acheter");
			fr.AddStringEntry("Customize","Personnaliser");
			fr.AddStringEntry("ChangeBackground"," Arrière-plan");
			fr.AddStringEntry("ChangeMarbles","Billes");
			fr.AddStringEntry("Mason","Confiture");
			fr.AddStringEntry("Ming","Ming");
			fr.AddStringEntry("Gumballs","Boules de gomme");
			fr.AddStringEntry("Wine","Champagne");
			
			// Marble Trivia and Jar Trivia
			fr.AddStringEntry("Trivia1Title","A propos des billes");
			fr.AddStringEntry("Trivia1","Des billes faites de pierres semi-précieuses ont été retrouvées en Egypte dans la tombe d’enfants, datant de 3000 avant J.-C.");
			// Some French trivia also come in a and b line forms, as in the English block, but
			// only for a few of the facts.
			fr.AddStringEntry("Trivia1a","Des billes faites de pierres semi-précieuses ont été retrouvées");
			fr.AddStringEntry("Trivia1b","en Egypte dans la tombe d’enfants, datant de 3000 avant J.-C.");
			fr.AddStringEntry("Trivia2Title", "A propos des billes: Les premières billes pour enfants mises en");
			fr.AddStringEntry("Trivia2", "vente étaient en terre cuite en 1880. A l’apogée de la production, plus d’un million de billes par jour étaient fabriquées.");
			fr.AddStringEntry("Trivia2a", "vente étaient en terre cuite en 1880. A l’apogée de la production,");
			fr.AddStringEntry("Trivia2b", "plus d’un million de billes par jour étaient fabriquées.");
			fr.AddStringEntry("Trivia3Title","A propos des billes");
			fr.AddStringEntry("Trivia3","Dans son enfance, l’Empereur August aurait joué à un jeu similaire au jeu de billes avec des garçons Maures");
			fr.AddStringEntry("Trivia3a","Dans son enfance, l’Empereur August aurait joué à un jeu");
			fr.AddStringEntry("Trivia3b","similaire au jeu de billes avec des garçons Maures");
			fr.AddStringEntry("Trivia4Title","A propos des billes");
			fr.AddStringEntry("Trivia4","En Angleterre, avant que les billes soient appelées 'marbles', elles étaient connues sous le nom the 'bowls' ou 'knickers'");
			fr.AddStringEntry("Trivia5Title","A propos des billes");
			fr.AddStringEntry("Trivia5","Un vieux chimiste, Arnold Fielder est à l’origine de la combinaison de couleurs que l’on trouve dans les billes Agate");
			fr.AddStringEntry("Trivia6Title","A propos des billes");
			fr.AddStringEntry("Trivia6","Certaines billes sont fluorescentes sous une lumière noire à cause de l’uranium qui est incorporé dans le verre. ");
			fr.AddStringEntry("Trivia7Title","A propos des billes");
			fr.AddStringEntry("Trivia7","Dans le nord de l’Inde, le mot 'Krunche' désigne aussi bien le mot bille que le jeu qui se joue avec des billes");
			fr.AddStringEntry("Trivia8Title","A propos des billes: Les billes en céramique appelées 'Benningtons'");
			fr.AddStringEntry("Trivia8","étaient considérées come issues de Bennington dans le Vermont, mais en fait ces billes ont été importées d’Allemagne.");
			fr.AddStringEntry("Trivia9Title","A propos des billes");
			fr.AddStringEntry("Trivia9","En 1925, les billes faites par Akro Agate Company coutent un cents la bille.");
			fr.AddStringEntry("Trivia10Title","A propos des billes");
			fr.AddStringEntry("Trivia10","Toutes les billes sont en forme de sphère mais toute les sphères ne sont pas des billes.");
			fr.AddStringEntry("Trivia11Title","A propos des billes");
			fr.AddStringEntry("Trivia11","La plupart des collectionneurs  appellent les billes 'mibs' d’après l’origine latine du mot 'bille'");
			fr.AddStringEntry("Trivia12Title","A propos des billes");
			fr.AddStringEntry("Trivia12","Les bocaux en verre sont apparus 7000 avant J.-C. et étaient faits de verre naturel tel que l’obsidienne, l’onyx ou le cristal d’agate.");
			fr.AddStringEntry("Trivia13Title","A propos des bocaux");
			fr.AddStringEntry("Trivia13","Le premier four Américain pour fondre le verre a été construit au début des années 1600 à Jamestown.");
			fr.AddStringEntry("Trivia14Title","A propos des bocaux");
			fr.AddStringEntry("Trivia14","La machine à souffler le verre a été crée en 1903. Aujourd’hui, une seule machine peut produire 1 million de bocaux par jour");
			fr.AddStringEntry("Trivia15Title","A propos des bocaux");
			fr.AddStringEntry("Trivia15","La technique de soufflage du verre pour faire des bocaux, bouteilles et saladiers date du premier siècle après J.-C en Syrie.");
			
			fr.AddStringEntry("DidYouKnow","Saviez-vous?");
			fr.AddStringEntry("TipTurnOffAds","Vous pouvez arrêtez les publicités en");
			fr.AddStringEntry("TipTurnOffAds2","achetant la version Premium");
			fr.AddStringEntry("TipLaser","Appuyez et gardez la pression pour");
			fr.AddStringEntry("TipLaser2","montrer le pointer laser");
			fr.AddStringEntry("TipMultiplier","Percuter les billes en cascade change");
			fr.AddStringEntry("TipMultiplier2","le coefficient de calcul de points");
			fr.AddStringEntry("TipLaserUnhide","Utilisez le pointer laser pour");
			fr.AddStringEntry("TipLaserUnhide2","révéler les billes cachées");
			
			// Additional Game times to match iOS version
			fr.AddStringEntry("2minutes", "2 minutes");
			fr.AddStringEntry("4minutes", "4 minutes");
			fr.AddStringEntry("12minutes", "8 minutes");
			fr.AddStringEntry("35minutes", "20 minutes");
			
			//Race
			fr.AddStringEntry("Race","Course contre la montre");
			
			// Timed
			fr.AddStringEntry("Timed","Temps prédéterminé");
			
			// Stuff
			fr.AddStringEntry("TryAgain", "Essayer à nouveau");
			fr.AddStringEntry("Remaining", "Billes restantes");
			fr.AddStringEntry("NextJar","Suivant");
			fr.AddStringEntry("PrevJar","Précédente");
			fr.AddStringEntry("DropSpeed","Vitesse de lancement de bille");
			
			// Rules 2.0
			fr.AddStringEntry("Instructions7","Apprécier quatre types de jeu");
			fr.AddStringEntry("Instructions21",": Accomplir le plus haut");
			fr.AddStringEntry("Instructions22","score que vous pouvez avant que le compte à rebours s’arrête");
			fr.AddStringEntry("Instructions23","Faire tomber des billes en dehors du ");
			fr.AddStringEntry("Instructions24","bocal vous coûte 10 secondes !");
			fr.AddStringEntry("Instructions25","");
			
			fr.AddStringEntry("BestTimeRace","“Meilleur");
			fr.AddStringEntry("GameTimeRace","Temps restant");
			fr.AddStringEntry("DropStart","Faire tomber une bille pour commencer");
			
			// Pause Menu
			fr.AddStringEntry("Pause","Jeu pausé");
			fr.AddStringEntry("Resume","Reprendre");
			fr.AddStringEntry("CurrentResolution",				"Courant Résolution");
			fr.AddStringEntry("NewResolution",				"Nouvelle Résolution");
			fr.AddStringEntry("fullscreen",				"écran pleine page");
			
			// Options
			fr.AddStringEntry("Average","La Moyenne");
			fr.AddStringEntry("Ambience","Ambiance");
			fr.AddStringEntry("BestAverage","* Meilleur/Moyenne");
			fr.AddStringEntry("Leaderboards","Points");
			
			// Harrassment for ratings
			fr.AddStringEntry("Awesome","Terrific");
			fr.AddStringEntry("Amazing","Exceptionnel");
			fr.AddStringEntry("Fantastic","Fantastique");
			fr.AddStringEntry("Incredible","Incroyable");
			fr.AddStringEntry("Unbelievable","Phénoménal");
			fr.AddStringEntry("Excellent","Excellent");
			fr.AddStringEntry("RestorePurchase","Déjà acheté");
			fr.AddStringEntry("BuyLater","Plus tard");
			
			// Ask a friend
			fr.AddStringEntry("TellFriend","En parler à un ami");
			fr.AddStringEntry("TellFriendSubject","Essai de Jar of Marbles");
			fr.AddStringEntry("TellFriendBody1","Salut !");
			fr.AddStringEntry("TellFriendBody2","Je viens de découvrir le jeu Jar of Marbles. C'est un jeu de DalriVel !");
			fr.AddStringEntry("TellFriendBody3","Suis le lien pour y jouer sur ton iPad, ton iPhone ou ton iPod touch !");
			fr.AddStringEntry("TellFriendLinkFree","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfree&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles%2Fid535303811%3Fmt%3D8");
			fr.AddStringEntry("TellFriendLinkFull","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfull&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles-full%2Fid535306835%3Fmt%3D8");
			
			// Options menu
			fr.AddStringEntry("About","A propos du jeu");
			fr.AddStringEntry("Support","Assistance technique");
			fr.AddStringEntry("PrivacyPolicy","Politique de confidentialité");
			fr.AddStringEntry("TermsOfUse","Conditions de service");
			
			// Rating menu
			fr.AddStringEntry("RateNow","Evaluer maintenant !");
			fr.AddStringEntry("Rate1","Vous vous amusez avec Jar of Marbles ?");
			fr.AddStringEntry("Rate2","Faites-nous savoir, notez-le maintenant.");
			fr.AddStringEntry("FreeGames","Parties Gratuites");
			fr.AddStringEntry("PleaseWait","Veuillez patienter...");
			fr.AddStringEntry("Features","Caractéristiques de jeu");
			
			// Item stuff
			Database Features = fr.CreateSubDB("Features");
			// Features is 0.37 on both axes here.
			Features.AddFloatEntry("ScaleX", 0.37f);
			Features.AddFloatEntry("ScaleY", 0.37f);
			
			Database Rate1 = fr.CreateSubDB("Rate1-RatePrompt");
			// Rate1-RatePrompt (0.5) and RateNow-RatePrompt (0.0011) are sized only in this block;
			// one takes a tenths-range value and the other a thousandths-range value.
			Rate1.AddFloatEntry("ScaleX", 0.5f);
			
			Database RateNow = fr.CreateSubDB("RateNow-RatePrompt");
			RateNow.AddFloatEntry("ScaleX", 0.0011f);
			
			Database MainMenuPrompt = fr.CreateSubDB("MainMenu-RatePrompt");
			MainMenuPrompt.AddFloatEntry("ScaleX", 0.0011f);
			
			//options
			Database Support = fr.CreateSubDB("Support");
			// Support, PrivacyPolicy and TermsOfUse are sized under their bare names at 0.00085
			// rather than with an -Options suffix, while About still uses About-Options.
			Support.AddFloatEntry("ScaleX", 0.00085f);
			
			Database About = fr.CreateSubDB("About-Options");
			// About-Options takes -7.872 here, the largest magnitude of the eight X values.
			About.AddFloatEntry("X",-7.872f		);
			
			Database privacy = fr.CreateSubDB("PrivacyPolicy");
			privacy.AddFloatEntry("ScaleX", 0.00085f);
			
			Database terms = fr.CreateSubDB("TermsOfUse");
			terms.AddFloatEntry("ScaleX", 0.00085f);
			
			Database TimedInGame = fr.CreateSubDB("Timed-InGame");
			TimedInGame.AddFloatEntry("ScaleX", 0.00037f);
			
			Database RaceInGame = fr.CreateSubDB("Race-InGame");
			// Race-InGame at 0.00031 is the smallest ScaleX in the file; Timed-InGame above is
			// 0.00037.
			RaceInGame.AddFloatEntry("ScaleX", 0.00031f);
			
			Database DefaultLang = fr.CreateSubDB("DefaultLanguage");
			DefaultLang.AddFloatEntry("ScaleX",0.0009f);
			
			Database MainMenu = fr.CreateSubDB("MainMenu");
			MainMenu.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Next = fr.CreateSubDB("Next");
			Next.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Previous = fr.CreateSubDB("Previous");
			Previous.AddFloatEntry("ScaleX", 0.0011f);
			
			Database MainMenu2 = fr.CreateSubDB("MainMenu-WonGame");
			// The -WonGame names (MainMenu, Restart, PrevJar, NextJar) exist only in this block,
			// each at 0.0011, while the plain Restart below gets 0.001, so the same label is sized
			// by which name is asked for.
			MainMenu2.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Restart = fr.CreateSubDB("Restart-WonGame");
			Restart.AddFloatEntry("ScaleX", 0.0011f);
			
			Database PrevJar = fr.CreateSubDB("PrevJar-WonGame");
			PrevJar.AddFloatEntry("ScaleX", 0.0011f);
			
			Database NextJar = fr.CreateSubDB("NextJar-WonGame");
			NextJar.AddFloatEntry("ScaleX", 0.0011f);
			
			Database FreeStyle = fr.CreateSubDB("Freestyle-MainMenu");
			// The -MainMenu names for the four modes and BackMenu-MainMenu share 0.00061 in this
			// block.
			FreeStyle.AddFloatEntry("ScaleX", 0.00061f);
			
			Database ElimPot = fr.CreateSubDB("Elimination-MainMenu");
			ElimPot.AddFloatEntry("ScaleX", 0.00061f);
			
			Database Race = fr.CreateSubDB("Race-MainMenu");
			Race.AddFloatEntry("ScaleX", 0.00061f);
			
			Database Timed = fr.CreateSubDB("Timed-MainMenu");
			Timed.AddFloatEntry("ScaleX", 0.00061f);
			
			Database UnPauseOptions = fr.CreateSubDB("BackMenu-MainMenu");
			UnPauseOptions.AddFloatEntry("ScaleX", 0.00061f);
			
			Database UnPauseGameOkay = fr.CreateSubDB("ReturnGame");
			UnPauseGameOkay.AddFloatEntry("ScaleX", 0.001f);
			
			// Facebook and twitter login/post
			Database Facebook = fr.CreateSubDB("Facebook");
			Facebook.AddFloatEntry("ScaleX", 0.0011f);
			
			Database LoginFacebook = fr.CreateSubDB("LoginFacebook");
			LoginFacebook.AddFloatEntry("ScaleX", 0.0011f);
			
			Database LoginTwitter = fr.CreateSubDB("LoginTwitter");
			LoginTwitter.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Tweet = fr.CreateSubDB("Tweet");
			Tweet.AddFloatEntry("ScaleX", 0.0011f);
			
			Database OptionsMenu = fr.CreateSubDB("MainMenu-Options");
			OptionsMenu.AddFloatEntry("ScaleX", 0.001f);
			
			Database Customize = fr.CreateSubDB("Customize");
			Customize.AddFloatEntry("ScaleX", 0.001f);
			
			Database Restart2 = fr.CreateSubDB("Restart");
			Restart2.AddFloatEntry("ScaleX", 0.001f);
			
			Database speed = fr.CreateSubDB("DropSpeed");
			// DropSpeed at 0.56 is the largest tenths-range value in the file.
			speed.AddFloatEntry("ScaleX", 0.56f);
			
			Database DropStart = fr.CreateSubDB("DropStart");
			DropStart.AddFloatEntry("ScaleX", 0.35f);
			
			// Premium
			Database buy = fr.CreateSubDB("BuyNow");
			buy.AddFloatEntry("ScaleX", 0.0011f);
			
			Database No = fr.CreateSubDB("No");
			No.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Yes = fr.CreateSubDB("Yes");
			Yes.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Remind = fr.CreateSubDB("Remind");
			Remind.AddFloatEntry("ScaleX", 0.0011f);
			
			Database ErrorOk = fr.CreateSubDB("StoreError-Notify");
			ErrorOk.AddFloatEntry("ScaleX", 0.5f);
			ErrorOk.AddFloatEntry("ScaleY", 0.5f);
		}
		
		// German
		{
			// German branch under de, following the same two phases as the other blocks.
			Database de = this.db.CreateSubDB ("de");
			// Main Menu
			de.AddStringEntry("Play", "Spielen");
			de.AddStringEntry("NextBall", "Nächste Murmel");
			
			// Difficulties, and Modes
			de.AddStringEntry("Beginner", "Anfänger");
			de.AddStringEntry("Easy", "Leicht");
			de.AddStringEntry("Medium", "Mittel");
			de.AddStringEntry("Hard", "Schwer");
			
			// Main Menu
			de.AddStringEntry("Options", "Optionen");
			de.AddStringEntry("More", "Mehr");
			de.AddStringEntry("Quit", "Beenden");
			
			// In Game Options
			de.AddStringEntry("Music", "Musik");
			de.AddStringEntry("Next", "Weiter");
			de.AddStringEntry("Previous", "Zurück");
			de.AddStringEntry("NoAds", "Premium-Features");
			
			// Instructions
			de.AddStringEntry("Instructions", "Anleitung");
			
			// More Menu
			de.AddStringEntry("Moregames", "Mehr Spiele");
			de.AddStringEntry("Backmenu", "Zurück zum Menü");
			de.AddStringEntry("Menu", "Menü");
			de.AddStringEntry("MainMenu", "Hauptmenü");
			de.AddStringEntry("Backstyle", "Zurück zu Stil");
			de.AddStringEntry("Back", "Zurück");
			
			// Game Modes
			de.AddStringEntry("Elimination", "Gefäß leeren");
			de.AddStringEntry("Freestyle", "Freies Spiel");
			
			// Score
			de.AddStringEntry("Time", "Zeit");
			de.AddStringEntry("Score", "Punkte");
			de.AddStringEntry("BestScore", "Highscore");
			de.AddStringEntry("BestTime", "Bestzeit");
			
			// Game Types
			de.AddStringEntry("SimpleBowl", "Einfache Schale");
			de.AddStringEntry("Tiers", "Etagen");
			de.AddStringEntry("Aquarium", "Aquarium");
			de.AddStringEntry("Vases", "Vasen");
			de.AddStringEntry("Difficulty", "Schwierigkeit");
			de.AddStringEntry("Cascade", "Kaskaden");
			
			// Minutes
			de.AddStringEntry("3minutes", "3 Minuten");
			de.AddStringEntry("5minutes", "5 Minuten");
			de.AddStringEntry("10minutes", "10 Minuten");
			de.AddStringEntry("15minutes", "15 Minuten");
			de.AddStringEntry("20minutes", "20 Minuten");
			
			// Instructions
			de.AddStringEntry("Instructions0", "Murmeln farblich in Gruppen von drei oder mehr treffen, damit sie platzen. Murmeln erscheinen über dem Gefäß. Mit der Maus fallen lassen.");
			de.AddStringEntry("Instructions0Mobile", "Murmeln farblich in Gruppen von drei oder mehr treffen, damit sie platzen. Murmeln erscheinen über dem Gefäß. Mit dem Finger ziehen und fallen lassen.");
			de.AddStringEntry("Instructions01", "Vorsicht: Die Schwerkraft wirkt, wenn du loslässt!"		);
			de.AddStringEntry("Instructions02", "Leere das Gefäß so schnell wie möglich. Aber verliere keine Murmeln: Murmeln, die daneben fallen, kosten dich 10 Sekunden!");
			de.AddStringEntry("Instructions03", "Lass möglichst viele Murmeln zerplatzen, bevor die Zeit abläuft. Murmeln, die daneben fallen, kosten dich 10 Punkte. Wenn das Gefäß fast leer ist, werden Murmeln nachgefüllt.");
			de.AddStringEntry("Instructions04", "Nur du, ein Gefäß und unendlich viele Murmeln. Kein Zeitdruck und keine Punktzahlen.");
			de.AddStringEntry("Instructions05", "Erziele die höchste Punktezahl, bevor die Zeit abläuft. Murmeln, die daneben fallen, kosten dich 10 Sekunden!");
			
			// Instructions7 for German sits with the short-line instructions rather than before
			// the long forms.
			de.AddStringEntry("Instructions7", "Du hast 4 Spieltypen zur Auswahl");
			de.AddStringEntry("Instructions1", "Murmeln farblich in Gruppen von drei");
			de.AddStringEntry("Instructions2", "oder mehr treffen, damit sie platzen.");
			de.AddStringEntry("Instructions3", "Murmeln erscheinen über dem Gefäß. Mit");
			de.AddStringEntry("Instructions4", "dem Finger ziehen und fallen lassen.");
			de.AddStringEntry("Instructions41", "mit dem Finger oder der Maus fallen lassen.");
			de.AddStringEntry("Instructions42", "mit der Maus fallen lassen.");
			
			de.AddStringEntry("Instructions4f", "");
			
			de.AddStringEntry("Instructions5", "Vorsicht: Die Schwerkraft wirkt,");
			de.AddStringEntry("Instructions6", "wenn du loslässt!");
			de.AddStringEntry("Instructions8", "Leere das Gefäß so schnell");
			de.AddStringEntry("Instructions9", "wie möglich. Aber verliere keine Murmeln:");
			de.AddStringEntry("Instructions10","Danebengefallene Murmeln kosten");
			de.AddStringEntry("Instructions11","dich 10 Sekunden!");
			de.AddStringEntry("Instructions12",": Lass möglichst viele");
			de.AddStringEntry("Instructions13","Murmeln zerplatzen, bevor die Zeit");
			de.AddStringEntry("Instructions14","abläuft. Danebengefallene Murmeln kosten");
			de.AddStringEntry("Instructions15","dich 10 Punkte. Wenn das Gefäß fast leer ist,");
			de.AddStringEntry("Instructions16","werden Murmeln nachgefüllt.");
			
			de.AddStringEntry("Instructions16f","");
			
			de.AddStringEntry("Instructions17",": Nur du, ein Gefäß und unendlich");
			de.AddStringEntry("Instructions18","viele Murmeln. Keine Sorgen wegen Punkten");
			de.AddStringEntry("Instructions19","oder Zeit.");
			de.AddStringEntry("Instructions20",				"");
			
			// Multiple choice options
			de.AddStringEntry("English", "English");
			de.AddStringEntry("French", "Français");
			de.AddStringEntry("Spanish", "Español");
			de.AddStringEntry("Portuguese", "Portuguese");
			de.AddStringEntry("German", "Deutsch");
			de.AddStringEntry("Language", "Sprachen");
			de.AddStringEntry("DefaultLanguage", "Systemvorgabe");
			
			// Game over
			de.AddStringEntry("Congrats","Glückwunsch!");
			de.AddStringEntry("TimesUp", "Zeit abgelaufen!");
			de.AddStringEntry("Dropped", "Fallengelassene Murmeln:");
			de.AddStringEntry("Percent", "Treffer in Prozent:");
			de.AddStringEntry("Dumped", "Weggeworfene Murmeln:");
			de.AddStringEntry("GameTime","Spielzeit");
			
			de.AddStringEntry("Match","Spiel");
			
			de.AddStringEntry("Restart", "Neustart");
			
			de.AddStringEntry("HourSeparator", ":");
			de.AddStringEntry("MinuteSeparator",":");
			de.AddStringEntry("SecondSeparator", "");
			de.AddStringEntry("SecondSeparatorAlt",".");
			de.AddStringEntry("ThousandSeparator",",");
			
			de.AddStringEntry("Cascades", "Kaskaden:");
			de.AddStringEntry("SoundFX","Soundeffekte");
			de.AddStringEntry("UseLaser","Laserzeiger verwenden");
			de.AddStringEntry("UseNextMarble","Nächste Murmel zeigen");
			de.AddStringEntry("UseTouch","Touch-Display verwenden");
			de.AddStringEntry("ReturnGame","Zurück zum Spiel");
			de.AddStringEntry("ChooseLanguage","Sprache wählen");
			
			// Social networking
			de.AddStringEntry("LoginTwitter","Einloggen");
			de.AddStringEntry("Tweet","Twittern");
			de.AddStringEntry("PostFacebook","Posten");
			de.AddStringEntry("LoginFacebook","Einloggen");
			de.AddStringEntry("TryLater","Bitte später noch einmal versuchen");
			de.AddStringEntry("FacebookError","Verbindung zu Facebook kann nicht hergestellt werden");
			de.AddStringEntry("TwitterError","Verbindung zu Twitter kann nicht hergestellt werden");
			de.AddStringEntry("StoreError","Verbindung zum Store kann nicht hergestellt werden");
			de.AddStringEntry("FacebookSuccess1","Erfolgreich gepostet bei");
			de.AddStringEntry("FacebookSuccess2","Facebook");
			de.AddStringEntry("TwitterSuccess1","Erfolgreich getwittert");
			de.AddStringEntry("TwitterSuccess2","");
			de.AddStringEntry("Review1","Möchtest du es bewerten?");
			de.AddStringEntry("Review2","Jar of Marbles?");
			de.AddStringEntry("Yes","Ja bitte");
			de.AddStringEntry("No","Nein danke");
			de.AddStringEntry("Remind","Später erinnern");
			de.AddStringEntry("RateURLFree","http://itunes.apple.com/us/app/id535303811");
			de.AddStringEntry("RateURLFull","http://itunes.apple.com/us/app/id535306835");
			de.AddStringEntry("ScreenResolution","Bildschirmauflösung");
			de.AddStringEntry("Resolution","Auflösung");
			de.AddStringEntry("Fullscreen","Vollbildschirm");
			de.AddStringEntry("CurrentResolution",				"Aktuelle Auflösung");
			de.AddStringEntry("NewResolution",				"Neue Auflösung");
			de.AddStringEntry("GBDURL","http://itunes.apple.com/us/app/id392304148");
			de.AddStringEntry("GBDURLIPAD","http://itunes.apple.com/us/app/id392290072");
			de.AddStringEntry("DidYouKnow","Wusstest du schon?");
			de.AddStringEntry("TipTurnOffAds","Werbung durch Upgrade zur");
			de.AddStringEntry("TipTurnOffAds2","Premium-Edition ausschalten");
			de.AddStringEntry("TipLaser","Drücken und halten, um den");
			de.AddStringEntry("TipLaser2","Laser-Zeiger zu sehen");
			de.AddStringEntry("TipMultiplier","Kaskadierende Murmeln erhöhen");
			de.AddStringEntry("TipMultiplier2","deinen Punkte-Multiplikator");
			de.AddStringEntry("TipLaserUnhide","Mit dem Laserzeiger kannst du");
			de.AddStringEntry("TipLaserUnhide2","verborgene Murmeln sehen");
			de.AddStringEntry("Finished","Fertig");
			de.AddStringEntry("BestTimeText","%name% spielte Jar of Marbles mit einem %device% und schlug die Bestzeit in Level %level% in Schwierigkeitsstufe %difficulty%. Die neue Bestzeit ist %time%");
			de.AddStringEntry("TieTimeText","%name% spielte Jar of Marbles mit einem %device% und erreichte die Bestzeit in Level %level% in Schwierigkeitsstufe %difficulty% mit %time%.");
			de.AddStringEntry("TimeText","%name% spielte Jar of Marbles in Schwierigkeitsstufe %difficulty% auf Level %level% in %time%.");
			de.AddStringEntry("BestScoreText","%name% spielte Jar of Marbles mit einem %device% und erzielte einen neuen Highscore von %score% in Level %level% in Schwierigkeitsstufe %difficulty%.");
			de.AddStringEntry("TieScoreText","%name% spielte Jar of Marbles mit einem %device% und erreichte den Highscore von %score% in Level %level% in Schwierigkeitsstufe %difficulty%.");
			de.AddStringEntry("ScoreText","%name% spielte Jar of Marbles in Schwierigkeitsstufe %difficulty% auf Level %level% in %time% und erzielte %score%.");
			
			de.AddStringEntry("ScreenShots", "Screenshots");
			
			de.AddStringEntry("GBD", "Der Große Murmelfall beruht auf physikalischen Gesetzmäßigkeiten und ist echt schwierig. Zeichne einen Weg, um die Murmel in das Gefäß zu leiten. Sammle Spielmarken auf und erreiche in einer begrenzten Zeit viele Punkte. Kämpfe um die besten Preis in 43 Spiel-Levels. Jetzt im App-Store und Android Marketplace verfügbar!");
			
			// premium stuff
			de.AddStringEntry("PremiumUpgrade","Upgrade auf Premium-Version");
			de.AddStringEntry("PremiumText","Dieses kostenlose Version von Jar of Marbles wird durch Werbung unterstützt. Bei Erwerb der Premium-Version ohne Werbung, erhältst du ein größeres Spielfeld & folgende Optionen:");
			de.AddStringEntry("Premium1","Dieses kostenlose Version von Jar of Marbles wird durch Werbung unterstützt.");
			de.AddStringEntry("Premium2","Bei Erwerb der Premium-Version ohne Werbung, erhältst du ein größeres Spielfeld & folgende Optionen:");
			de.AddStringEntry("Premium3","Murmeln und Hintergründe gestalten");
			de.AddStringEntry("Premium4","Mit vier weiteren Arten von Gefäßen spielen");
			de.AddStringEntry("Premium5","Das Upgrade wird auf alle deine Geräte übertragen");
			de.AddStringEntry("Premium6","Das Upgrade ist superleicht und sofort wirksam");
			de.AddStringEntry("PremiumButton","Premiumfunktionen");
			de.AddStringEntry("BuyNow","Upgrade kaufen");
			de.AddStringEntry("Customize","Anpassen");
			de.AddStringEntry("ChangeBackground","Hintergründe");
			de.AddStringEntry("ChangeMarbles","Murmeln");
			de.AddStringEntry("BambooDay","Zen-Garten bei Tag");
			de.AddStringEntry("BambooNight","Zen-Garten bei Nacht");
			de.AddStringEntry("Mason","Marmelade");
			de.AddStringEntry("Ming","Ming");
			de.AddStringEntry("Gumballs","Kaugummikugeln");
			de.AddStringEntry("Wine","Weingläser");
			
			de.AddStringEntry("NoStore","Verbindung zur App Store kann nicht hergestellt werden");
			de.AddStringEntry("PurchaseCancelled","Der Kauf wurde annulliert");
			
			de.AddStringEntry("PercentSymbol", "%");
			
			// NumTrivia is a string here, as in the Dutch and Swedish blocks; it matches the
			// fifteen trivia pairs below.
			de.AddStringEntry("NumTrivia","15");
			de.AddStringEntry("MacStore","Auch im Mac Store verfügbar");
			
			de.AddStringEntry("Trivia1Title","Wissenswertes über Murmeln");
			de.AddStringEntry("Trivia1","In einem ägyptischen Kindergrab von 3000 v.Chr. wurden Murmeln aus Halbedelsteinen gefunden.");
			de.AddStringEntry("Trivia2Title","Wissenswertes über Murmeln");
			de.AddStringEntry("Trivia2","1880 wurden Tonmurmeln als ersten Kinderspielzeug in Massenproduktion hergestellt. Zu Spitzenzeiten wurden mehr als 1 Million Murmeln pro Tag gefertigt.");
			de.AddStringEntry("Trivia3Title","Wissenswertes über Murmeln");
			de.AddStringEntry("Trivia3","Kaiser Augustus soll in seiner Jugend mit maurischen Jungen Murmelspiele gespielt haben.");
			de.AddStringEntry("Trivia4Title","Wissenswertes über Murmeln");
			
			// German trivia 4, 5 and 11 carry facts of their own rather than a translation of the
			// English ones; the keys still pair with the shared titles.
			de.AddStringEntry("Trivia4","In deutschsprachigen Ländern sind Murmeln unter vielen Namen wie Bucker, Dötze und Schussern bekannt.");
			de.AddStringEntry("Trivia5Title","Wissenswertes über Murmeln");
			
			de.AddStringEntry("Trivia5","Handgefertigte Achatmurmeln aus Glas wurden in Lauscha erfunden und zu Hunderten nach Amerika exportiert.");
			de.AddStringEntry("Trivia6Title","Wissenswertes über Murmeln");
			
			de.AddStringEntry("Trivia6","Manche Murmeln leuchten unter Schwarzlicht, weil ihr Glas Uranoxid enthält. Solche Murmel sind Sammlerstücke.");
			de.AddStringEntry("Trivia7Title","Wissenswertes über Murmeln");
			
			de.AddStringEntry("Trivia7","In Nordindien bezeichnet 'Krunche' ein Murmelspiel und auch die Murmeln selbst.");
			de.AddStringEntry("Trivia8Title","Wissenswertes über Murmeln");
			
			de.AddStringEntry("Trivia8","Die in den USA bekannte Tonmurmeln „Benningtons“ stammten keineswegs aus Bennington in Vermont, sondern wurden aus Deutschland importiert.");
			de.AddStringEntry("Trivia9Title","Wissenswertes über Murmeln");
			
			de.AddStringEntry("Trivia9","Die 1925 hergestellten künstlichen Achatmurmeln aus Glas von Akro Agate haben einen Penny pro Stück gekostet.");
			de.AddStringEntry("Trivia10Title","Wissenswertes über Murmeln");
			
			de.AddStringEntry("Trivia10","Alle Murmeln sind Kugeln, aber nicht alle Kugeln sind Murmeln. Murmeln sind immer kleiner als 8 cm und werden als Spielzeug verkauft.");
			de.AddStringEntry("Trivia11Title","Wissenswertes über Murmeln");
			
			de.AddStringEntry("Trivia11","Sammler von alten handgefertigten Glasmurmeln haben die verschiedenen vorkommenden Designs systematisch kategorisiert.");
			de.AddStringEntry("Trivia12Title","Wissenswertes über Gefäße");
			
			de.AddStringEntry("Trivia12","Glasgefäße gibt es etwas seit 7000 v.Chr. Sie wurden aus Gesteinsglas und Quarzen wie Obsidian, Onyx oder Achat hergestellt.");
			de.AddStringEntry("Trivia13Title","Wissenswertes über Gefäße");
			
			de.AddStringEntry("Trivia13","Der erste Glasschmelzofen in Amerika wurde im frühen 17. Jahrhundert in Jamestown gebaut.");
			de.AddStringEntry("Trivia14Title","Wissenswertes über Gefäße");
			
			de.AddStringEntry("Trivia14","Die erste automatische Glasblasmaschine für Flaschen wurde 1903 entwickelt. Heute kann eine einzige moderne Maschine bis zu 1 Million Flaschen pro Tag produzieren.");
			de.AddStringEntry("Trivia15Title","Wissenswertes über Gefäße");
			
			de.AddStringEntry("Trivia15","Glasbläserei zur Herstellung von Gefäßen, Flaschen und Schalen gab es schon 1 v.Chr. in Syrien.");
			
			// Additional Game times to match iOS version
			de.AddStringEntry("2minutes", "2 Minuten");
			de.AddStringEntry("4minutes", "4 Minuten");
			de.AddStringEntry("12minutes", "8 Minuten");
			de.AddStringEntry("35minutes", "20 Minuten");
			
			//Race
			de.AddStringEntry("Race","Gegen die Uhr");
			
			// Timed
			de.AddStringEntry("Timed","Feste Zeit");
			
			// Stuff
			de.AddStringEntry("TryAgain", "Erneut versuchen");
			de.AddStringEntry("Remaining", "Verbleibende Murmeln");
			de.AddStringEntry("NextJar","Nächstes Gefäß");
			de.AddStringEntry("PrevJar","Vorheriges Gefäß");
			de.AddStringEntry("DropSpeed","Fallgeschwindigkeit");
			
			// Rules 2.0
			de.AddStringEntry("Instructions25","");
			
			de.AddStringEntry("BestTimeRace","Verbleibende Bestzeit");
			de.AddStringEntry("GameTimeRace","Verbleibende Zeit");
			de.AddStringEntry("DropStart","Lass eine Murmel fallen, um das Spiel zu starten");
			
			// Pause Menu
			de.AddStringEntry("Pause","Pause");
			de.AddStringEntry("Resume","Fortfahren");
			
			// Options
			de.AddStringEntry("Average","Durchschnitt");
			de.AddStringEntry("Ambience","Ambience");
			de.AddStringEntry("BestAverage","* Bestzeit/Durchschnitt");
			de.AddStringEntry("Leaderboards","Punkte");
			
			// Harrassment for ratings
			de.AddStringEntry("Awesome","Ehrfürchtig");
			de.AddStringEntry("Amazing","Erstaunlich");
			de.AddStringEntry("Fantastic","Fantastisch");
			de.AddStringEntry("Incredible","Unglaublich");
			de.AddStringEntry("Unbelievable","Unglaublich");
			de.AddStringEntry("Excellent","Ausgezeichnet");
			de.AddStringEntry("RestorePurchase","Bereits gekauft");
			de.AddStringEntry("BuyLater","Später");
			
			// Ask a friend
			de.AddStringEntry("TellFriend","Weiterempfehlen");
			de.AddStringEntry("TellFriendSubject","Probiere Jar of Marbles aus");
			de.AddStringEntry("TellFriendBody1","Hi!");
			de.AddStringEntry("TellFriendBody2","Ich habe gerade „Jar of Marbles“ gespielt. Probiere es einmal aus. Es ist ein großartiges Arcade-Spiel von DalriVel!");
			de.AddStringEntry("TellFriendBody3","Tippe auf den Link, um das Spiel für iPad, iPhone oder iPod Touch herunterzuladen.");
			de.AddStringEntry("TellFriendLinkFree","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfree&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles%2Fid535303811%3Fmt%3D8");
			de.AddStringEntry("TellFriendLinkFull","http://click.linksynergy.com/fs-bin/click?id=YOUR_AFFILIATE_ID&subid=&offerid=146261.1&type=10&tmpid=3909&u1=tellafriend0jarofmarblesuniversalfull&RD_PARM1=http%3A%2F%2Fitunes.apple.com%2Fus%2Fapp%2Fjar-of-marbles-full%2Fid535306835%3Fmt%3D8");
			
			// Options menu
			de.AddStringEntry("About","Über");
			de.AddStringEntry("Support","Support");
			de.AddStringEntry("PrivacyPolicy","Datenschutzerklärung");
			de.AddStringEntry("TermsOfUse","Nutzungsbedingungen");
			
			// Rating menu
			de.AddStringEntry("RateNow","Jetzt bewerten!");
			de.AddStringEntry("Rate1","Hast du Spass mit Jar of Marbles ?");
			de.AddStringEntry("Rate2","Lass es uns wissen und bewerte jetzt.");
			de.AddStringEntry("FreeGames","Gratisspiele");
			de.AddStringEntry("PleaseWait","Bitte warten ...");
			de.AddStringEntry("Features","Spielcharakteristiken");
			
			// Item stuff
			Database Features = de.CreateSubDB("Features");
			// Features is 0.4 on both axes here.
			Features.AddFloatEntry("ScaleX", 0.4f);
			Features.AddFloatEntry("ScaleY", 0.4f);
			
			Database buy2 = de.CreateSubDB("RestorePurchase");
			buy2.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Later = de.CreateSubDB("BuyLater");
			Later.AddFloatEntry("ScaleX", 0.0011f);
			
			Database MainMenuPrompt = de.CreateSubDB("MainMenu-RatePrompt");
			MainMenuPrompt.AddFloatEntry("ScaleX", 0.00145f);
			
			Database NextBall = de.CreateSubDB("NextBall");
			NextBall.AddFloatEntry("ScaleX", 0.00045f);
			
			Database Best = de.CreateSubDB("BestScore-InGame");
			// BestScore-InGame is 0.00035 here, a little over half the Spanish 0.0006 for the same
			// name.
			Best.AddFloatEntry("ScaleX", 0.00035f);
			
			//options
			Database About = de.CreateSubDB("About-Options");
			About.AddFloatEntry("X",-2.373f		);
			
			Database support = de.CreateSubDB("Support-Options");
			support.AddFloatEntry("ScaleX", 0.001f);
			
			Database privacy = de.CreateSubDB("PrivacyPolicy-Options");
			privacy.AddFloatEntry("ScaleX", 0.001f);
			
			Database terms = de.CreateSubDB("TermsOfUse-Options");
			terms.AddFloatEntry("ScaleX", 0.001f);
			
			Database Instructions = de.CreateSubDB("MainMenu-Instructions");
			// MainMenu-Instructions at 0.00145 is sized only in this block.
			Instructions.AddFloatEntry("ScaleX", 0.00145f);
			
			Database MainMenu = de.CreateSubDB("MainMenu");
			MainMenu.AddFloatEntry("ScaleX", 0.001f);
			
			Database Restart = de.CreateSubDB("Restart");
			Restart.AddFloatEntry("ScaleX", 0.001f);
			
			Database Customize = de.CreateSubDB("Customize");
			Customize.AddFloatEntry("ScaleX", 0.001f);
			
			Database UnPauseGameOkay = de.CreateSubDB("ReturnGame");
			UnPauseGameOkay.AddFloatEntry("ScaleX", 0.001f);
			
			Database Next = de.CreateSubDB("NextJar");
			Next.AddFloatEntry("ScaleX", 0.001f);
			
			Database Previous = de.CreateSubDB("PrevJar");
			Previous.AddFloatEntry("ScaleX", 0.001f);
			
			Database DropStart = de.CreateSubDB("DropStart");
			// DropStart is 0.28 here, the lowest of the four blocks that size it.
			DropStart.AddFloatEntry("ScaleX", 0.28f);
			
			Database Difficulty = de.CreateSubDB("Difficulty");
			Difficulty.AddFloatEntry("ScaleX", 0.43f);
			
			Database GameMode = de.CreateSubDB("GameMode");
			GameMode.AddFloatEntry("ScaleX", 0.43f);
			
			Database GameTime = de.CreateSubDB("GameTime");
			GameTime.AddFloatEntry("ScaleX", 0.43f);
			
			// Premium
			Database buy = de.CreateSubDB("BuyNow");
			buy.AddFloatEntry("ScaleX", 0.0011f);
			
			Database No = de.CreateSubDB("No");
			No.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Yes = de.CreateSubDB("Yes");
			Yes.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Remind = de.CreateSubDB("Remind");
			Remind.AddFloatEntry("ScaleX", 0.0011f);
			
			Database DefaultLang = de.CreateSubDB("DefaultLanguage");
			DefaultLang.AddFloatEntry("ScaleX",0.0009f);
			
			Database PremBut = de.CreateSubDB("PremiumButton");
			// PremiumButton takes 0.00073, the same as the Swedish block.
			PremBut.AddFloatEntry("ScaleX",0.00073f);
			
			// Facebook and twitter login/post
			Database Facebook = de.CreateSubDB("Facebook");
			Facebook.AddFloatEntry("ScaleX", 0.0011f);
			
			Database LoginFacebook = de.CreateSubDB("LoginFacebook");
			LoginFacebook.AddFloatEntry("ScaleX", 0.0011f);
			
			Database LoginTwitter = de.CreateSubDB("LoginTwitter");
			LoginTwitter.AddFloatEntry("ScaleX", 0.0011f);
			
			Database Tweet = de.CreateSubDB("Tweet");
			Tweet.AddFloatEntry("ScaleX", 0.0011f);
			
			Database ErrorOk = de.CreateSubDB("StoreError-Notify");
			ErrorOk.AddFloatEntry("ScaleX", 0.5f);
			ErrorOk.AddFloatEntry("ScaleY", 0.5f);
		}
	}
}
