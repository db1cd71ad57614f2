/*
 * Keeps every user-facing game text in static fields, with Russian as the starting value for the
 * tips and labels. SetLocalization takes a language code and overwrites only the fields its branch
 * names. Nothing is reset between calls, so the result depends on earlier calls as well as the
 * current code. At the end of every call, whatever code was passed, the loading-phrase array is
 * replaced by a fixed sequence of dotted "Loading" strings.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so the texts can be read and changed without an instance of this
/// component.
/// </summary>
public class Words : MonoBehaviour {
	/// <summary>
	/// No branch of SetLocalization assigns Hello, so it keeps this value in every language.
	/// </summary>
	public static string Hello = "Hello, world!";
	/// <summary>
	/// These Russian values are what the RU code and any code without tip assignments leave in
	/// place, as long as no earlier call replaced them.
	/// </summary>
	public static string firstTip = "Соедините три шара в комбинацию и они исчезнут.";
	public static string secondTip = "Соедините пять шаров в комбинацию и посмотрите, что будет.";
	public static string thirdTip = "Это бонусный шар. Включите его в любую комбинацию.";
	public static string fourthTip = "Используйте бонусный взрыв. Нажмите на кнопку со звездой, а затем на любой шар - и шар взорвется.";
	public static string fifthTip = "Встряхните телефон и шары сдвинутся.";
	public static string finalTip = "Вот и все! Теперь вы готовы к игре.";
	/// <summary>
	/// skipTutorial and toGame are separate fields, and each full-language branch assigns both of
	/// them.
	/// </summary>
	public static string skipTutorial = "в игру";
	public static string toGame = "В игру";
	public static string winMessage = "Вы победили";
	public static string loseMessage = "Вы проиграли";
	public static string puzzleWarning = "Бонусы начисляются только в режиме на время. ";
	public static string puzzleMode = "Pежим головоломки";
	public static string timeMode = "Игра на время";
	public static string selectLevel = "Выберете уровень:";
	public static string nextLevel = "Следующий уровень";
	public static string backToMenu = "выйти в меню";
	public static string tipForMac = "Нажмите кнопку справа и шары сдвинутся";

	/// <summary>
	/// Eight entries to begin with, but after any SetLocalization call this holds the eight strings
	/// assigned at the end of that method.
	/// </summary>
	public static string[] phrases_fake_update = new string[] {"Loading", "Please wait.", "Loading application", "Loading graphic", "Loading textures", "Loading sounds", "Loading network", "Final loading"};
	/// <summary>
	/// Six entries here. The RU branch assigns seven and the TR branch six, so code that indexes
	/// this array sees a different length after a Russian call.
	/// </summary>
	public static string[] phrases_fake_update_fun = new string[] {"Stirring up the interest", "Making fantastic calculations.", "Checking the sources of light.", "Finding the space and time.", "Looking through the computing clouds.", "Cooling down the CPU"};

	/// <summary>
	/// Looks up nLocalization with exact, case-sensitive matching, so "en" matches no case and
	/// behaves like an unknown code. Changed fields stay changed: calling "DE" and then "HI" leaves
	/// German text, because HI assigns no text fields.
	/// </summary>
	static public void SetLocalization(string nLocalization)
	{
		// A null code matches no case and falls to the default branch without throwing, the same
		// as any unknown code.
		switch (nLocalization)
		{
		// Although it is listed first, default runs only when no case label matches. Unknown codes
		// therefore leave every field as it was, apart from the final reset below.
		default: break;
		// This branch and the DE, IT, ES, PT, PL, FR, ZH, JA and KO branches each assign all
		// seventeen text fields. None of them touches phrases_fake_update_fun, which keeps
		// whatever the default value or an earlier RU or TR call left in it.
		case "EN": 
			firstTip = "Perform a combination of three balls to make them disappear.";
			secondTip = "Connect 5 balls and see what happens next.";
			thirdTip = "This is a bonus ball. Add this ball into any combination.";
			fourthTip = "Use bonus explosion. Press the button with a star and then any ball to make the ball explode.";
			fifthTip = "Shake the phone to shuffle the balls.";
			finalTip = "That's it! You are ready to play!";
			
			// Each full branch sets its own label for skipping the tutorial, alongside the
			// separate toGame label.
			skipTutorial = "Pass";
			
			toGame = "To the game";
			winMessage = "You have won!";
			loseMessage = "You have lost";
			puzzleWarning = "Bonuses are added while playing time mode.";
			puzzleMode = "Puzzle";
			timeMode = "Time mode";
			selectLevel = "Choose the level:";
			nextLevel = "Next level";
			backToMenu = "Back to the menu";
			tipForMac = "Press the button on the right to move the balls";
			// Every case must end with break; C# does not allow falling through into the next
			// label.
			break; 
		// German sets the same seventeen fields as EN. Calling it after "RU" gives German tips
		// alongside Russian fun phrases.
		case "DE": 
			firstTip = "Mache eine Kombination aus 3 Bällen";
			secondTip = "Verbinde 5 Bälle und sehe mal, was weiterpassiert";
			thirdTip = "Das ist ein Bonus-Ball. Füge ihn zu einer beliebigen Kombination hinzu. ";
			fourthTip = "Tippe erst auf die Taste mit dem Stern, dann auf einen beliebigen Ball, um die Explosion zu aktivieren. ";
			fifthTip = "Schüttele das Handy, um Bälle durcheinanderzumischen ";
			finalTip = "Das wär’s! Jetzt bist du zum Spielen bereit! ";
			
			skipTutorial = "Weitergeben";
			
			toGame = "Zurück zum Spiel";
			winMessage = "Du hast gewonnen!";
			loseMessage = "Du hast verloren!";
			puzzleWarning = "Boni sind hinzugefügt ";
			puzzleMode = "Puzzle";
			timeMode = "Spiel auf Zeit ";
			selectLevel = "Level auswählen：";
			nextLevel = "Nächster Level";
			backToMenu = "Zurück zum Menü";
			tipForMac = "Tippe auf die Taste rechts, um Bälle zu bewegen";
			break; 
		// Italian covers the same seventeen fields and nothing more.
		case "IT": 
			firstTip = "Crеа una combinazione di tre palline per farle sparire.";
			secondTip = "Allineare 5 palline e vedere cosa succede dopo.";
			thirdTip = "Si tratta di una pallina bonus. Aggiungi questa pallina in qualsiasi combinazione.";
			fourthTip = "Utilizzare esplosione bonus. Premere il pulsante con una stella e poi ogni palla per fare la palla esplodere.";
			fifthTip = "Muovere il telefono per mescolare le palle.";
			finalTip = "Questo è tutto! Siete pronti a giocare!";
			
			skipTutorial = "Passo";
			
			toGame = "Torna al gioco";
			winMessage = "Hai vinto!";
			loseMessage = "Hai perso!";
			puzzleWarning = "I bonus vengono aggiunti nel gioco in modalità tempo.";
			puzzleMode = "Modalità Puzzle";
			timeMode = "Modalità Tempo";
			selectLevel = "Scegliere il livello:";
			nextLevel = "Prossimo livello";
			backToMenu = "Torna al menu";
			tipForMac = "Premere il pulsante sulla destra per muovere le palline";
			break; 
		case "ES": 
			firstTip = "Haz una combinación de 3 bolas para que desaparezcan.";
			secondTip = "Conecta 5 bolas y mira que pasa luego.";
			thirdTip = "Es una bola de bonus. Usa la para cualquier combinación.";
			fourthTip = "Usa la explosión bonus. Pulsa el botón con una estrella y luego cualquier bola para explorar la.";
			fifthTip = "Agita el móvil para agitar las bolas.";
			finalTip = "¡Eso es! ¡Estás listo a jugar!";
			
			skipTutorial = "Passar";
			
			toGame = "Volver a jugar";
			winMessage = "Has ganado";
			loseMessage = "Has perdido";
			puzzleWarning = "Bonuses están añadidos en el modo de juego de tiempo.";
			puzzleMode = "Puzzle";
			timeMode = "Modo de tiempo";
			selectLevel = "Elige un nivel：";
			nextLevel = "Próximo nivel";
			backToMenu = "Volver en menu";
			tipForMac = "Pulsa el botón a la derecha para mover las bolas";
			break; 
		// Portuguese covers the same seventeen fields. The RU or TR phrase arrays from an earlier
		// call are not restored here.
		case "PT": 
			firstTip = "Crеаr uma combinação de três bolas para fazê-los desaparecer.";
			secondTip = "Alinhe 5 bolas e ver o que acontece em seguida.";
			thirdTip = "É um a bola-bônus. Adicionar esta bola em qualquer combinação.";
			fourthTip = "Use a explosão-bônus . Pressione o botão com uma estrela e, em seguida, cada bola para fazer explodir.";
			fifthTip = "Mova o telefone para embaralhar as bolas.";
			finalTip = "É isso aí! Você está pronto para jogar!";
			
			skipTutorial = "Passo";
			
			toGame = "Retornar ao Jogo";
			winMessage = "Você ganhou!";
			loseMessage = "Perdeu!";
			puzzleWarning = "Os bônus são adicionados ao jogo no modo tempo.";
			puzzleMode = "Modo Puzzle";
			timeMode = "Modo tempo";
			selectLevel = "Escolha o nível:";
			nextLevel = "Próximo nível";
			backToMenu = "Voltar ao menu principal";
			tipForMac = "Pressione o botão à direita para mover as bolas";
			break;
		case "PL": 
			firstTip = "Połącz trzy kółka i one znikną. ";
			secondTip = "Połącz pięć kółek i zobacz co się stanie.";
			thirdTip = "To kółko jest bonusowe. Połącz to kółko do innych.";
			fourthTip = "Wykorzystaj opcję bonusowy wybuch. Naciśnij na przycisk z gwiazdką, następnie na kółko i ono wybuchnie.";
			fifthTip = "Wstrząśnij komórkę i kółka ruszą się.";
			finalTip = "Gotowe! Jesteś przygotowany do gry.";
			
			skipTutorial = "Ominąć";
			
			toGame = "Do gry";
			winMessage = "Wygrałeś";
			loseMessage = "Przegrałeś ";
			puzzleWarning = "Bonusy będą zaraz po trybie na ustalony czas";
			puzzleMode = "Łamigłówka";
			timeMode = "Gra na ustalony czas";
			selectLevel = "Wybierz poziom:";
			nextLevel = "Następny poziom:";
			backToMenu = "Wejść do menu";
			tipForMac = "Naciśnij przycisk po prawej stronie, aby ruszyć piłki";
			break;
		case "FR": 
			firstTip = "Créez un enchaînement de trois balles pour qu'elles disparaissent.";
			secondTip = "Créez un enchaînement de cinq balles et vous verrez ce qui va se ";
			thirdTip = "Cette balle est supplémentaire. Vous pouvez l'inclure dans n'importe quel enchaînement.";
			fourthTip = "Utilisez l'explosion de bonus. Tapez sur le bouton avec une étoile et ";
			fifthTip = "Secouez le téléphone pour mélanger les balles.";
			finalTip = "Très bien! Vous êtes prêt à jouer!";
			
			skipTutorial = "Ignorer";
			
			toGame = "Retour au jeu";
			winMessage = "Vous avez gagné";
			loseMessage = "Vous avez perdu";
			puzzleWarning = "Bonus s'ajoutent pendant le défi de temps.";
			puzzleMode = "Puzzle";
			timeMode = "Défi de temps";
			selectLevel = "Choisissez le niveau:";
			nextLevel = "Niveau suivant";
			backToMenu = "Retour au menu";
			tipForMac = "Tapez sur le bouton à droite pour faire déplacer les balles";
			break;
		// Chinese assigns the seventeen text fields only. Its strings are shown as they are,
		// without further processing.
		case "ZH": 
			firstTip = "做三个球的组合，使它们消失。";
			secondTip = "连接5个球，看看接下来会发生什么。";
			thirdTip = "这是奖金球。你会把这个球入进任何组合。";
			fourthTip = "使用奖金爆炸。按明星按钮，然后按任何球，使球爆炸。";
			fifthTip = "摇动手机来随机球。";
			finalTip = "就是这样！准备玩！";

			skipTutorial = "通回";

			toGame = "回到游戏";
			winMessage = "你赢了";
			loseMessage = "你输了";
			puzzleWarning = "在时间模式奖金被加。";
			puzzleMode = "拼图";
			timeMode = "时间模式";
			selectLevel = "选择级别：";
			nextLevel = "下一个级别";
			backToMenu = "返回到菜单";
			tipForMac = "为了移动球球，按在右边的按钮";
			break;
		// Japanese follows the same pattern of seventeen text fields, with both phrase arrays left
		// alone.
		case "JA": 
			firstTip = "同じ球を3つ以上並べて消す。";
			secondTip = "同じ色のボールを5つ並べたらどうなるか見てみよう。";
			thirdTip = "爆発ボーナスを使う方がいい。";
			fourthTip = "「★」ボタンを押すと、どんな球でも破れる。";
			fifthTip = "デバイスを傾け、球を動かす。";
			finalTip = "やっと！プレイするまでの準備もできた！";
			
			skipTutorial = "スキップ";
			
			toGame = "ゲームへ戻る";
			winMessage = "あなたの勝ち";
			loseMessage = "あなたの負け";
			puzzleWarning = "時を稼ぐプレイモードだけでボーナスを貰える";
			puzzleMode = "パズル";
			timeMode = "時を稼ぐプレイモード";
			selectLevel = "レベル選択：";
			nextLevel = "次のレベル";
			backToMenu = "メニュー";
			tipForMac = "右にあるボタンを押して、球を動かす。";
			break;
		// RU assigns no text fields, because the starting values are already Russian. For example,
		// "EN" followed by "RU" leaves English tips with Russian loading phrases.
		case "RU": 
			// The assignment made here does not last: the statement after the switch replaces
			// phrases_fake_update before the method returns.
			phrases_fake_update = new string[] {"Загрузка", "Пожалуйста, подождите.", "Загрузка приложения", "Загрузка графики", "Загрузка текстур", "Загрузка звуков", "Загрузка сети", "Финальная загрузка"};
			// Seven entries starting with "...", one more than the default array, so the entries
			// after it sit one index later than their English counterparts.
			phrases_fake_update_fun = new string[] {"...", "Подогреваем интерес", "Делаем фантастические вычисления.", "Проверяем источники света.", "Находим пространство-время.", "Смотрим в вычислительные облака.", "Остужаем процессор"};

			break; 
		// Korean again assigns all seventeen text fields.
		case "KO": 
			firstTip = "공을 사라지게 하도록 공 세 개를 혼합하세요.";
			secondTip = "공 5개를 연결하고 결과를 보세요.";
			thirdTip = "그것은 보너스 볼입니다. 모든 혼합에 이 공을 추가할 수 있습니다.";
			fourthTip = "보너스 폭발을 사용하세요.스타가 있는 버튼을 누른 후에 공을 폭발하도록 공 탭하세요.";
			fifthTip = "공을 섞도록 휴대폰을 흔들어 보세요.";
			finalTip = "좋습니다! 게임할 준비가 됩니다!";
			
			skipTutorial = "패스";
			
			toGame = "게임으로 돌아가기";
			winMessage = "당신은 승리했습니다";
			loseMessage = "당신은 졌습니다";
			puzzleWarning = "시간 모드를 하는 중 보너스가 추가됩니다.";
			puzzleMode = "퍼즐";
			timeMode = "시간 모드";
			selectLevel = "레벨 선택:";
			nextLevel = "다음 레벨";
			backToMenu = "메뉴로 돌아가기";
			tipForMac = "공을 이동하도록 오른쪽에 있는 버튼을 눌러 보세요";
			break; 
		// Like RU, TR changes only the two phrase arrays. The tips keep their previous values,
		// which are Russian if nothing was set earlier.
		case "TR": 
			phrases_fake_update = new string[] {"Yükleme", "Lütfen bekleyiniz.", "Uygulamayın yüklemesi", "Grafiğin yüklemesi", "Dokuların yüklemesi", "Seslerin yüklemesi", "Ağın yüklemesi", "Son yükleme"};
			// Six entries, the same length as the default fun array.
			phrases_fake_update_fun = new string[] {"Hevesi ısıtıyoruz", "Fantastik bir işlemi yapıyoruz.", "Işıkları kontrol ediyoruz.", "Uzay-zamanı bulunuyoruz.", "Hesaplamalı bulutlara bakıyoruz.", "Işlemci soğumaya bırakıyoruz."};

			break; 
		// HI, DA, NB, MK and FO change nothing, so they behave like unknown codes.
		// WordsSelectLanguage produces DA and NB for Danish and Norwegian devices, which therefore
		// keep the current texts.
		case "HI": 
			break; 
		case "DA": 
			break; 
		case "NB": 
			break; 
		case "MK": 
			break; 
		case "FO": 
			break; 
		}

		// Runs after every branch, including default, so phrases_fake_update always ends as these
		// eight strings and the RU and TR arrays assigned above to this field are replaced.
		phrases_fake_update = new string[] {"Loading", "Loading.", "Loading..", "Loading...", "Loading....", "Loading...", "Loading..", "Loading."};
		
	}
}
