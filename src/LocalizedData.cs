/*
 * Builds five parallel sets of user-interface text, one per language, each a LocalizedStruct
 * filled with literal strings and a six-entry list of praise words. The constructor runs one
 * private setup method per language. Each method creates a new LocalizedStruct, assigns the
 * strings it knows, and stores the result in its own public field. The methods share no state and
 * read no input, so their call order has no effect on the result. Callers pick a language by
 * reading the matching field, then read a member of it such as PLAY or HINTS.
 */
using System.Collections.Generic;
/// <summary>
/// All five sets are built eagerly when an instance is constructed, and nothing here chooses
/// between them; whoever holds the instance decides which set to show.
/// </summary>
public class LocalizedData
{
	/// <summary>
	/// Each field is public and writable, so any holder can replace a whole language set after
	/// construction; inside this class each is set exactly once by its setup method below.
	/// </summary>
	public LocalizedStruct EnglishData;
	public LocalizedStruct SpanishData;
	public LocalizedStruct FrenchData;
		public LocalizedStruct GermanData;
	public LocalizedStruct PortugeeseData;

	/// <summary>
	/// Calls the setup methods in the order English, Spanish, German, French, Portuguese; since
	/// each writes only its own field, adding a language needs only its own method, field and call
	/// here.
	/// </summary>
	public LocalizedData()
	{	
		 localizedEn();
		 localizedEs();
		 localizedDe();
		 localizedFr();
		 localizedPt();
	}
	/// <summary>
	/// Fills EnglishData from a fresh LocalizedStruct; members not assigned below keep whatever a
	/// new LocalizedStruct holds, so a member added to LocalizedStruct must be assigned in all five
	/// methods.
	/// </summary>
	private void localizedEn()
	{
		EnglishData = new LocalizedStruct ();
		EnglishData.GAME_TITLE = "Guess The Cricket Star";
		EnglishData.PLAY = "Play";
		EnglishData.LEVEL = "Level";
		EnglishData.CONTINUE = "Continue";
		EnglishData.RESET_MSG = "This action will erase all your progress.";
		EnglishData.YES = "Yes";
		EnglishData.NO = "No";
		EnglishData.GUESSED_ALL = "More levels coming soon, stay tuned!";
		EnglishData.OK = "Ok";
		// The price is part of the text, not a separate value, so changing it means editing this
		// string in every language method.
		EnglishData.UNLOCK_PROMPT = "Time to unlock all levels for $0.99";
		// Collects six praise words into a new list owned by this language only, so changing one
		// language's list leaves the others untouched.
		List<string> en_array = new List<string>();
		en_array.Add("AWESOME!");
		en_array.Add("GREAT!");
		en_array.Add("ULTIMATE!");
		en_array.Add("EXCELLENT!");
		en_array.Add("SUPERB!");
		en_array.Add("PERFECT!");
		EnglishData.CONG_ARRAY = en_array;
        EnglishData.GUESSED_ALL_CONG = "Congratulations! You have guessed them all. Stay tuned... more players coming your way in future updates.";
        EnglishData.GUESSED_IT_RIGHT = "You guessed it right.";
        EnglishData.HINTS = "Hints";
        EnglishData.FB_POST = "Hey, can you help me to figure out the name of this cricket star?";
        EnglishData.RESTORE_PURCHASES = "Restore Purchases";
		// The embedded newline splits the label into two display lines; the other languages choose
		// their own breaks, so each string's layout has to be checked on its own.
		EnglishData.UNLOCK_ALL_LEVELS = "Unlock All\nLevels";
		EnglishData.STORE = "STORE";
		EnglishData.LOADING = "LOADING...";
		EnglishData.EXIT_PROMPT = "Are you sure you want to exit?";
		EnglishData.RATE_US = "Rate us and we will unlock 5 more levels for FREE";
		EnglishData.FB_SHARE = "Share on Facebook and we will unlock 5 more levels for FREE";
		EnglishData.PLAYER = "Player";
		EnglishData.MAIN = "Main";
		// These three category labels are stored under fixed member names; in the other languages
		// the same names carry different category words, so the value, not the member name, is
		// what is shown.
		EnglishData.BOWLERS = "Bowler";
		EnglishData.BATSMEN = "Batsmen";
		EnglishData.CAPTION = "Captain";
		EnglishData.UNLOCK = "Unlock";
		EnglishData.ALL= "ALL";
		EnglishData.PACKS = "Pack";
		EnglishData.UNLOCK_MAIN_PACK = "Unlock Main Pack";
		EnglishData.UNLOCK_CAPTION_PACK = "Unlock Captain Pack";
		EnglishData.UNLOCK_BOWLER_PACK = "Unlock Bowler Pack";
		EnglishData.UNLOCK_BATSMEN_PACK = "Unlock Batsmen Pack";
		EnglishData.UNLOCK_ALL_PACKS = "Unlock All Packs";
		EnglishData.CURRENT_HINT_BALANCE = "Your current hints balance";
		// The costs 20, 10 and 5 appear only as text inside these strings, so changing a cost
		// means rewriting these three strings in all five languages.
		EnglishData.SKIP_COST_20_HINTS = "Skip costs 20 hints";
		EnglishData.BOMB_COST_10_HINTS = "Bomb costs 10 hints";
		EnglishData.REVEAL_COST_5_HINTS = "Reveal costs 5 hints";
		EnglishData.UNLOCK_ALL_MAIN_PACK = "Time to unlock all Main Pack levels";
		EnglishData.UNLOCK_ALL_CAPTION_PACK = "Time to unlock all Captain Pack levels";
		EnglishData.UNLOCK_ALL_BOWLERS_PACK = "Time to unlock all Bowler Pack levels";
		EnglishData.UNLOCK_ALL_BATSMEN_PACK = "Time to unlock all Batsmen Pack levels";
		EnglishData.NETWORK_UNAVAILABLE = "Network connectivity unavailable";
		EnglishData.PURCHASE_CONFIRMATION = "Are you sure you want to purchase this item?";
		EnglishData.GEN_CONDITIONS = "General Conditions";
		EnglishData.PAYMENT_INPROGRESS = "Payment in progress. Please wait a few seconds.";
		EnglishData.PAYEMENT_ERROR = "Your purchase could not be completed. May be you had no signal or insufficient balance.";
		// Ends with no closing punctuation or trailing space, so any text joined after it needs
		// its own separator; the same holds for this member in every language.
		EnglishData.PAYEMENT_SUCCESS = "Payment is accepted. You now have";
	}
	
	/// <summary>
	/// Fills SpanishData with the same members and a six-word list, as the English method does, but
	/// with a title and category labels that name football rather than cricket.
	/// </summary>
	private void localizedEs()
	{
		SpanishData = new LocalizedStruct ();
		// The title here differs from the English one; each language sets its own title, so the
		// title shown depends only on which set is read.
		SpanishData.GAME_TITLE = "Guess The Football Star";
		SpanishData.PLAY = "Jugar De";
		SpanishData.LEVEL = "Nivel";
		SpanishData.CONTINUE = "Continuar";
		SpanishData.RESET_MSG = "Esta acción borrará toda su progreso";
		SpanishData.YES = "Sí";
		SpanishData.NO = "No";
		SpanishData.GUESSED_ALL = "Más niveles muy pronto, estad atentos!";
		SpanishData.OK = "Bueno";
		SpanishData.UNLOCK_PROMPT = "Tiempo para desbloquear todos los niveles de 0,99 dólares";
		// es_array is a local name; this list is stored only in SpanishData.
		List<string> es_array = new List<string>();
		es_array.Add("IMPRESIONANTE!");
		es_array.Add("¡MAGNÍFICO!");
		es_array.Add("MARAVILLOSO!");
		es_array.Add("EXCELENTE!");
		es_array.Add("ESPLÉNDIDO!");
		es_array.Add("PERFECTO!");
		SpanishData.CONG_ARRAY = es_array;
        SpanishData.GUESSED_ALL_CONG = "¡Felicitaciones! Hiciste todas ellas con adivinado. Estén atentos ... más jugadores que vienen su manera en futuras actualizaciones.";
        SpanishData.GUESSED_IT_RIGHT = "Lo has adivinado bien";
        SpanishData.HINTS = "Sugerencias";
        SpanishData.FB_POST = "Hey, ¿puedes ayudarme a averiguar el nombre de esta estrella del fútbol?";
        SpanishData.RESTORE_PURCHASES = "Restaurar Compras";
		SpanishData.UNLOCK_ALL_LEVELS = "Desbloquear Todos Los\nNiveles";
		SpanishData.STORE = "Tienda";
        SpanishData.LOADING = "CARGANDO...";
		SpanishData.EXIT_PROMPT = "¿Está seguro de que desea salir?";
		SpanishData.RATE_US = "Nos clasifican y nos pondremos desbloquear más niveles 5 GRATIS";
		SpanishData.FB_SHARE = "Compartir en Facebook y vamos a desbloquear más niveles 5 GRATIS";
		SpanishData.PLAYER = "Jugador";
		SpanishData.MAIN = "Principal";
		// BOWLERS, BATSMEN and CAPTION hold Spanish position names here, so showing the BOWLERS
		// label for this set displays "Delantero".
		SpanishData.BOWLERS = "Delantero";
		SpanishData.BATSMEN = "Centrocampista";
		SpanishData.CAPTION = "Portero";
		SpanishData.UNLOCK = "Desbloquear";
		SpanishData.ALL= "TODO";
		SpanishData.PACKS = "Paquete";
		SpanishData.UNLOCK_MAIN_PACK = "Desbloquear Paquete Principal";
		SpanishData.UNLOCK_CAPTION_PACK = "Desbloquear Portero Paquete";
		SpanishData.UNLOCK_BOWLER_PACK = "Desbloquear Delantero Paquete";
		SpanishData.UNLOCK_BATSMEN_PACK = "Desbloquear Centrocampista Paquete";
		SpanishData.UNLOCK_ALL_PACKS = "Desbloquear todos los Paquetes";
		SpanishData.CURRENT_HINT_BALANCE = "Su saldo actual sugerencias";
		SpanishData.SKIP_COST_20_HINTS = "Saltar costos 20 sugerencias";
		SpanishData.BOMB_COST_10_HINTS = "Bomba cuesta 10 sugerencias";
		SpanishData.REVEAL_COST_5_HINTS = "Revelar costos 5 sugerencias";
		// Unlike the English pack prompts, these four Spanish pack prompts include a price, so the
		// pack prompts are not uniform across languages.
		SpanishData.UNLOCK_ALL_MAIN_PACK = "Tiempo para desbloquear todos los niveles del Paquete Principal de $ 0.99";
		SpanishData.UNLOCK_ALL_CAPTION_PACK = "Tiempo para desbloquear todos los niveles del Portero Principal de $ 0.99";
		SpanishData.UNLOCK_ALL_BOWLERS_PACK = "Tiempo para desbloquear todos los niveles del Delantero Principal de $ 0.99";
		SpanishData.UNLOCK_ALL_BATSMEN_PACK = "Tiempo para desbloquear todos los niveles del Centrocampista Principal de $ 0.99";
		SpanishData.NETWORK_UNAVAILABLE = "La conectividad de red no está disponible";
		SpanishData.PURCHASE_CONFIRMATION = "¿Seguro que deseas comprar este artículo?";
		SpanishData.GEN_CONDITIONS = "Términos y Condiciones";
		SpanishData.PAYMENT_INPROGRESS = "Pago en curso. Por favor, espere unos segundos.";
		SpanishData.PAYEMENT_ERROR = "Su compra no se pudo completar. Puede ser que usted no tenía ninguna señal o saldo insuficiente.";
		SpanishData.PAYEMENT_SUCCESS = "Se acepta pago. Ahora tiene";
	}

	/// <summary>
	/// Fills FrenchData with the same members as the other methods, assigning BATSMEN before
	/// BOWLERS; the order of assignment within a method makes no difference because each line sets
	/// a different member.
	/// </summary>
	private void localizedFr()
	{
		FrenchData = new LocalizedStruct ();
		FrenchData.GAME_TITLE = "Guess The Football Star";
		FrenchData.PLAY = "Jouer";
		FrenchData.LEVEL = "Niveau";
		FrenchData.CONTINUE = "Continuer";
		FrenchData.RESET_MSG = "Cette action effacera votre progression";
		FrenchData.YES = "Oui";
		FrenchData.NO = "Non";
		FrenchData.GUESSED_ALL = "Plus de niveaux à venir, restez à l'écoute!";
		FrenchData.OK = "OK";
		FrenchData.UNLOCK_PROMPT = "Temps pour débloquer tous les niveaux pour 0,99 $";
		// Reuses the local name es_array, but this is a fresh list created for French only and
		// never shared with the Spanish set.
		List<string> es_array = new List<string>();
		es_array.Add("IMPRESSIONNANT!");
		es_array.Add("GÉNIAL!");
		es_array.Add("SUPRÊME!");
		es_array.Add("EXCELLENT!");
		es_array.Add("SUPERBE!");
		es_array.Add("PARFAIT!");
		FrenchData.CONG_ARRAY = es_array;
		FrenchData.GUESSED_ALL_CONG = "Félicitations! Vous les avez tous deviné. Restez à l'écoute ... plus de joueurs venant à votre rencontre dans les mises à jour futures.";
		FrenchData.GUESSED_IT_RIGHT = "Vous l'avez deviné";
		FrenchData.HINTS = "Indices";
		FrenchData.FB_POST = "Hey, pouvez-vous m'aider à comprendre le nom de cette star du football?";
		FrenchData.RESTORE_PURCHASES = "Restaurer Achats";
		// Two embedded newlines make this a three-line label, where the English and Spanish
		// versions have two lines.
		FrenchData.UNLOCK_ALL_LEVELS = "Débloquer Tous\nLes\nNiveaux";
		FrenchData.STORE = "Magasin";
        FrenchData.LOADING = "CHARGEMENT...";
		FrenchData.EXIT_PROMPT = "Etes-vous sûr de vouloir quitter?";
		FrenchData.RATE_US = "Évaluez et nous allons débloquer plus de niveaux 5 GRATUITEMENT";
		FrenchData.FB_SHARE = "Partager sur Facebook et nous allons débloquer plus de niveaux 5 GRATUITEMENT";
		FrenchData.PLAYER = "Joueur";
		FrenchData.MAIN = "Principal";
		FrenchData.BATSMEN = "Attaquant";
		FrenchData.BOWLERS = "Milieu de terrain";
		FrenchData.CAPTION = "Gardien";
		FrenchData.UNLOCK = "Débloquez le";
		FrenchData.ALL= "TOUS";
		FrenchData.PACKS = "Pack";
		FrenchData.UNLOCK_MAIN_PACK = "Débloquez le pack principal";
		FrenchData.UNLOCK_CAPTION_PACK = "Débloquez le pack Gardien";
		FrenchData.UNLOCK_BATSMEN_PACK = " Débloquez le pack Attaquant";
		FrenchData.UNLOCK_BOWLER_PACK = "Débloquez le pack Milieu de terrain";
		FrenchData.UNLOCK_ALL_PACKS = "Débloquez tous les packs";
		FrenchData.CURRENT_HINT_BALANCE = "Votre solde d'indices";
		FrenchData.SKIP_COST_20_HINTS = "Passer coute 20 indices";
		FrenchData.BOMB_COST_10_HINTS = "Une bombe coute 10 indices";
		FrenchData.REVEAL_COST_5_HINTS = "La révélation coute 5 indices";
		// The French pack prompts write the price with a euro sign and a decimal comma, so a price
		// change must be matched in each currency format separately.
		FrenchData.UNLOCK_ALL_MAIN_PACK = "Il est temps de débloquer le pack principal pour 0,99€!";
		FrenchData.UNLOCK_ALL_CAPTION_PACK = "Il est temps de débloquer le pack gardien pour 0,99€!";
		FrenchData.UNLOCK_ALL_BOWLERS_PACK = "Il est temps de débloquer le pack milieu de terrain pour 0,99€!";
		FrenchData.UNLOCK_ALL_BATSMEN_PACK = "Il est temps de débloquer le pack attaquants pour 0,99€!";
		FrenchData.NETWORK_UNAVAILABLE = "Hors connexion";
		FrenchData.PURCHASE_CONFIRMATION = "Etes-vous sûr de vouloir acheter cet article?";
		FrenchData.GEN_CONDITIONS = "Conditions Générales";
		FrenchData.PAYMENT_INPROGRESS = "Paiement en cours. S'il vous plaît attendez quelques secondes.";
		FrenchData.PAYEMENT_ERROR = "Votre achat n'a pas pu être terminée. Peut être que vous n'aviez pas de signal ou de solde insuffisant.";
		FrenchData.PAYEMENT_SUCCESS = "Le paiement est accepté. Vous avez maintenant";
	}
	
	/// <summary>
	/// Fills GermanData with the same members as the other methods; the pack-prompt lines below are
	/// assigned in a different order from the English method, which has no effect.
	/// </summary>
	private void localizedDe()
	{
		GermanData = new LocalizedStruct ();
		GermanData.GAME_TITLE = "Guess The Football Star";
		GermanData.PLAY = "Spielen";
		GermanData.LEVEL = "Niveau";
		GermanData.CONTINUE = "Fortsetzen";
		GermanData.RESET_MSG = "Diese Aktion wird alle Ihre Fortschritte löschen";
		GermanData.YES = "Ja";
		GermanData.NO = "Nein";
		GermanData.GUESSED_ALL = "Weitere Ebenen in Kürze, dran bleiben!";
		GermanData.OK = "in Ordnung";
		GermanData.UNLOCK_PROMPT = "Zeit, um alle Ebenen für 0,99 $ zu entsperren";
		// Six praise words again, kept in a list created for German alone.
		List<string> de_array = new List<string>();
		de_array.Add("FANTASTISCHEN!");
		de_array.Add("GROSSARTIG!");
		de_array.Add("HÖCHSTE!");
		de_array.Add("AUSGEZEICHNET!");
		de_array.Add("HERVORRAGEND!");
		de_array.Add("PERFEKT!");
		GermanData.CONG_ARRAY = de_array;
		GermanData.GUESSED_ALL_CONG = "Herzlichen Glückwunsch! Sie haben sie alle geahnt. Stay tuned ... mehr Spieler kommen Sie Ihren Weg in zukünftigen Updates.";
		GermanData.GUESSED_IT_RIGHT = "Sie ahnen es richtig";
		GermanData.HINTS = "Hinweise";
		GermanData.FB_POST = "Hey, kannst du mir helfen, herauszufinden, den Namen dieses Fußball-Star?";
		GermanData.RESTORE_PURCHASES = "Käufe wiederherstellen";
		// Has no embedded newline, so this label renders on one line where other languages split
		// it.
		GermanData.UNLOCK_ALL_LEVELS = "Schalte Alle Ebenen";
		GermanData.STORE = "Laden";
		GermanData.LOADING = "BELADUNG...";
		GermanData.EXIT_PROMPT = "Sind Sie sicher, dass Sie beenden?";
		GermanData.RATE_US = "Bewerten Sie uns und wir werden 5 weitere Ebenen GRATIS zu entsperren";
		GermanData.FB_SHARE = "Teilen auf Facebook und wir werden 5 weitere Ebenen GRATIS zu entsperren";
		GermanData.PLAYER = "Spieler";
		GermanData.MAIN = "Haupt";
		GermanData.BATSMEN = "Stürmer";
		GermanData.BOWLERS = "Mittelfeldspieler";
		GermanData.CAPTION = "Torwart";
		GermanData.UNLOCK = "Entsperren";
		GermanData.ALL= "ALLE";
		GermanData.PACKS = "Pack";
		GermanData.UNLOCK_MAIN_PACK = "Entsperren Haupt-Pack";
		GermanData.UNLOCK_CAPTION_PACK = "Entsperren Torwart-Pack";
		GermanData.UNLOCK_BOWLER_PACK = "Entsperren Mittelfeldspieler-Pack";
		GermanData.UNLOCK_BATSMEN_PACK = "Entsperren Stürmer-Pack";
		GermanData.UNLOCK_ALL_PACKS = "Entsperren Alle Packs";
		GermanData.CURRENT_HINT_BALANCE = "Ihre aktuelle hinweise bilanz";
		GermanData.SKIP_COST_20_HINTS = "überspringen kostet 20 Hinweise";
		GermanData.BOMB_COST_10_HINTS = "Bombe kostet 10 Hinweise";
		GermanData.REVEAL_COST_5_HINTS = "Zeigen kostet 5 Hinweise";
		GermanData.UNLOCK_ALL_MAIN_PACK = "Zeit, um alle Haupt Pack-Stufen, für 0,99 $ zu entsperren";
		GermanData.UNLOCK_ALL_BATSMEN_PACK = "Zeit, um alle Stürmer Pack-Stufen, für 0,99 $ zu entsperren";
		GermanData.UNLOCK_ALL_BOWLERS_PACK = "Zeit, um alle Mittelfeldspieler Pack-Stufen, für 0,99 $ zu entsperren";
		GermanData.UNLOCK_ALL_CAPTION_PACK = "Zeit, um alle Torwart Pack-Stufen, für 0,99 $ zu entsperren";
		GermanData.NETWORK_UNAVAILABLE = "Die Netzwerkverbindung nicht verfügbar";
		GermanData.PURCHASE_CONFIRMATION = "Sind Sie sicher, dass Sie diesen Artikel kaufen?";
		GermanData.GEN_CONDITIONS = "Bedingungen Generales";
		GermanData.PAYMENT_INPROGRESS = "Zahlung in Bearbeitung. Bitte warten Sie ein paar Sekunden.";
		GermanData.PAYEMENT_ERROR = "Ihr Kauf konnte nicht abgeschlossen werden. Kann sein, man musste kein Signal oder unzureichende Balance.";
		GermanData.PAYEMENT_SUCCESS = "Zahlung akzeptiert wird. Sie haben jetzt";
	}
	
	/// <summary>
	/// Fills PortugeeseData, the last set the constructor builds, with the same members as the
	/// others.
	/// </summary>
	private void localizedPt()
	{
		PortugeeseData = new LocalizedStruct ();
		PortugeeseData.GAME_TITLE = "Guess The Football Star";
		PortugeeseData.PLAY = "Jogar";
		PortugeeseData.LEVEL = "Nível";
		PortugeeseData.CONTINUE = "Continuar";
		PortugeeseData.RESET_MSG = "Esta ação irá apagar todo o seu progresso";
		PortugeeseData.YES = "Sim";
		PortugeeseData.NO = "Não";
		PortugeeseData.GUESSED_ALL = "Mais níveis em breve, fique atento!";
		PortugeeseData.OK = "OK";
		PortugeeseData.UNLOCK_PROMPT = "Tempo para desbloquear todos os níveis para $ 0,99";
		// Six Portuguese praise words in a list created for this set only; every language's list
		// has exactly six entries, so any index from 0 to 5 is valid in all five lists.
		List<string> pt_array = new List<string>();
		pt_array.Add("INCRÍVEL!");
		pt_array.Add("GRANDE!");
		pt_array.Add("MARAVILHOSO!");
		pt_array.Add("EXCELENTE!");
		pt_array.Add("ESPETACUTAR!");
		pt_array.Add("PERFEITO!");
		PortugeeseData.CONG_ARRAY = pt_array;
		PortugeeseData.GUESSED_ALL_CONG = "Parabéns! Você já deve ter adivinhado todos eles. Fique atento ... mais jogadores vindo em sua direção em futuras atualizações.";
		PortugeeseData.GUESSED_IT_RIGHT = "Você adivinhou certo";
		PortugeeseData.HINTS = "Dicas";
		PortugeeseData.FB_POST = "Ei, você pode me ajudar a descobrir o nome dessa estrela do futebol?";
		PortugeeseData.RESTORE_PURCHASES = "Restaurar compras";
		PortugeeseData.UNLOCK_ALL_LEVELS = "Desbloquear Todos\nOs Níveis";
		PortugeeseData.STORE = "Loja";
		PortugeeseData.LOADING = "CARREGAMENTO...";
		PortugeeseData.EXIT_PROMPT = "Tem certeza de que deseja sair?";
		PortugeeseData.RATE_US = "Classifique-nos e vamos desbloquear mais 5 níveis de GRAÇA";
		PortugeeseData.FB_SHARE = "Compartilhe no Facebook e vamos desbloquear mais 5 níveis de GRAÇA";
		PortugeeseData.PLAYER = "Jogadores";
		PortugeeseData.MAIN = "Principal";
		// CAPTION, BATSMEN and BOWLERS are assigned in this order and hold Portuguese position
		// names, so the label under each member name here differs from the Spanish, French and
		// German sets.
		PortugeeseData.CAPTION = "Atacantes";
		PortugeeseData.BATSMEN = "Meio-campo";
		PortugeeseData.BOWLERS = "Goleiros";
		PortugeeseData.UNLOCK = "Destravar";
		PortugeeseData.ALL= "TODO";
		PortugeeseData.PACKS = "Pacote";
		PortugeeseData.UNLOCK_MAIN_PACK = "Destravar Pacote Principal";
		PortugeeseData.UNLOCK_CAPTION_PACK = "Destravar Pacote de Atacantes";
		PortugeeseData.UNLOCK_BATSMEN_PACK = "Destravar Pacote de Meio-campo";
		PortugeeseData.UNLOCK_BOWLER_PACK = "Destravar Pacote de Goleiros";
		PortugeeseData.UNLOCK_ALL_PACKS = "Destravar Todos os Pacote";
		PortugeeseData.CURRENT_HINT_BALANCE = "Seu saldo atual de dicas";
		PortugeeseData.SKIP_COST_20_HINTS = "Pular custa 20 dicas";
		PortugeeseData.BOMB_COST_10_HINTS = "Bomba custa 10 dicas";
		PortugeeseData.REVEAL_COST_5_HINTS = "Revelar custa 5 dicas";
		// These four pack prompts write the price as $0.99 with a decimal point, while
		// UNLOCK_PROMPT above writes $ 0,99, so the two formats must be edited separately.
		PortugeeseData.UNLOCK_ALL_MAIN_PACK = "Hora de deslboquear todos os níveis de pacotes principais por $0.99";
		PortugeeseData.UNLOCK_ALL_BATSMEN_PACK = "Hora de deslboquear todos os níveis de pacotes de meio-campo por $0.99";
		PortugeeseData.UNLOCK_ALL_BOWLERS_PACK = "Hora de deslboquear todos os níveis de pacotes de goleiros por $0.99";
		PortugeeseData.UNLOCK_ALL_CAPTION_PACK = "Hora de deslboquear todos os níveis de pacotes de atacantes por $0.99";
		PortugeeseData.NETWORK_UNAVAILABLE = "Sem conexão de rede";
		PortugeeseData.PURCHASE_CONFIRMATION = "Tem certeza de que quer comprar este produto?";
		PortugeeseData.GEN_CONDITIONS = "Condições Generales";
		PortugeeseData.PAYMENT_INPROGRESS = "Pagamento em curso. Por favor, aguarde alguns segundos.";
		PortugeeseData.PAYEMENT_ERROR = "Sua compra não pôde ser concluída. Pode ser que você não tinha nenhum sinal ou saldo insuficiente.";
		PortugeeseData.PAYEMENT_SUCCESS = "O pagamento é aceito. Você tem agora";
	}
}
