/*
 * Runs a language picker and applies the chosen language's strings to the game's UI. On Start the
 * saved index is read from PlayerPrefs; after a short delay the picker label is set, and
 * ChnageLanguge fills the referenced Text fields and a set of public static strings with that
 * language's text, then saves the index again. RightClick and LeftClick step the index through
 * languge with wraparound but change only the label, so the UI text changes only when
 * ChnageLanguge runs. CloseLocalization hides the picker panel and shows the main menu and
 * settings at the end of the frame. The index nextButton is the state these methods share.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using ArabicSupport;

/// <summary>
/// Every public Text and GameObject field used by the active language block must be assigned in the
/// Inspector before the coroutine started in Start reaches ChnageLanguge.
/// </summary>
public class localization : MonoBehaviour {

	/// <summary>
	/// Panel holding the language picker; close hides it.
	/// </summary>
	public GameObject changeLangugeObj;
	/// <summary>
	/// Shown again by close, together with settings.
	/// </summary>
	public GameObject mainMenu;
	
	/// <summary>
	/// Two entries are used. Index 0 gets the localized prefix followed by the current
	/// GameManager.totalScore, and index 1 gets the bare title. The score is read only when
	/// ChnageLanguge runs, so this method does not refresh it when the score changes later.
	/// </summary>
	public Text[] totalScore;
	public Text ice;
	public Text leaser;
	public Text shield;
	public Text bigLeaser;
	public Text simplePack;
	public Text miniPack;
	public Text meduimPack;
	public Text extraPack;
	public Text howToPlay;
	public Text howToPlayChild;
	public Text giftRecived;
	public Text touch;
	public Text cong;

	public Text gameMode;

	public Text levelMode;
	public Text scoredMode;
	public Text coloredMode;
	public Text shapsMode;

	public Text exiteText;
	public Text yes;
	public Text no;
	public Text pause;



	/// <summary>
	/// Public static, so other code can read the current language's text without a reference to
	/// this component. This class assigns them only in ChnageLanguge, and each keeps the value from
	/// the last call that ran a language block.
	/// </summary>
	public static string nextLevel;
	public static string totalScoreText;
	public static string level;
	public static string getReady;
	public static string start;
	public static string youwin;
	public static string nice;
	public static string verygood;
	public static string nicejob;
	public static string cool;
	public static string done;
	public static string wow;
	public static string great;
	public static string willdone;
	public static string greatjob;


	/// <summary>
	/// Tutorial and mode hint texts, filled only by ChnageLanguge like the strings above.
	/// </summary>
	public static string tutrial_1;
	public static string tutrial_2;
	public static string tutrial_3;
	public static string tutrial_4;


	public static string colored_1;
	public static string colored_2;



	public static string shaps_1;
	public static string shaps_2;

	/// <summary>
	/// Receives the same prefix as totalScoreText in every language block.
	/// </summary>
	public static string pauseTotalScore;


	/// <summary>
	/// Display names for the picker, indexed like nextButton. Its length sets the wraparound bound
	/// in RightClick and LeftClick, while ChnageLanguge acts only on indexes 0 to 7, so any entry
	/// past index 7 changes the label but no text. The array needs at least one entry for either
	/// arrow method.
	/// </summary>
	public string[] languge;
	public Text languge_Text;


	/// <summary>
	/// Used only by the blocks for index 6 and 7. Slots 0 to 9 receive strings through a FixArabic
	/// component: 0 next level, 1 level, 2 win message, 3 first tutorial line, 4 to 7 the four mode
	/// names, 8 first colored hint, 9 first shapes hint. Those blocks therefore need at least ten
	/// elements, each carrying FixArabic.
	/// </summary>
	public GameObject[] trans;

	public GameObject settings;
	/// <summary>
	/// Currently selected language index. Start reads it from PlayerPrefs, RightClick and LeftClick
	/// move it, and ChnageLanguge uses it to pick a block. It is not clamped on load, so a stored
	/// index outside 0 to 7 leaves every text unchanged.
	/// </summary>
	int nextButton;
	private void Start ()
	{				
		// GetInt returns 0 when the key has never been written, so a first launch starts on index
		// 0. The key must match the one written at the end of each ChnageLanguge block.
		nextButton =PlayerPrefs.GetInt ("LangugeSave");

		// Started by name, so renaming InStart without updating this string means the coroutine is
		// not found and no text is applied.
		StartCoroutine ("InStart");
	}
	/// <summary>
	/// Delays the first application of the saved language. It waits 0.1 seconds of scaled time,
	/// sets the picker label, waits for the end of that frame, then calls ChnageLanguge. With
	/// Time.timeScale at 0 the wait never elapses, so nothing is applied.
	/// </summary>
	IEnumerator InStart()
	{
		yield return new WaitForSeconds(0.1f);
		// These eight checks amount to languge[nextButton] for an index from 0 to 7. Any other
		// index leaves the label as it was, and languge must hold at least nextButton + 1 entries
		// for the matching line to run.
		if(nextButton==0) {languge_Text.text =languge[0];}
		if(nextButton==1) {languge_Text.text =languge[1];}
		if(nextButton==2) {languge_Text.text =languge[2];}
		if(nextButton==3) {languge_Text.text =languge[3];}
		if(nextButton==4) {languge_Text.text =languge[4];}
		if(nextButton==5) {languge_Text.text =languge[5];}
		if(nextButton==6) {languge_Text.text =languge[6];}
		if(nextButton==7) {languge_Text.text =languge[7];}
		// ChnageLanguge then runs at the end of the same frame in which the label was set.
		yield return new WaitForEndOfFrame();
		ChnageLanguge ();
	}


	/// <summary>
	/// Applies the language selected by nextButton. At most one of eight blocks (indexes 0 to 7)
	/// runs, assigning instance Text fields and the static strings, and each block ends by writing
	/// its own index to PlayerPrefs. Any other index runs no block and saves nothing. A Text field
	/// referenced in the running block that is unassigned stops that block at that line, so later
	/// assignments and the save do not happen.
	/// </summary>
	public  void ChnageLanguge ()
	{

		if(nextButton==0)
		{
			// The concatenation reads GameManager.totalScore at this moment. For example, with a
			// score of 250 the label shows the prefix followed by 250.
			totalScore [0].text ="Total Score : "+GameManager.totalScore;
			// Stores the prefix alone, without a score, unlike the label above.
			totalScoreText="Total Score : ";


			totalScore [1].text = "Total Score";

			pauseTotalScore ="Total Score : ";

			ice.text ="Ice";
			leaser.text = "Laser";
			shield.text ="Shield";
			bigLeaser.text = "Big\nLaser";
			simplePack.text = "100 of Stars";
			miniPack.text = "Mini Pack\n500 of Stars";
			meduimPack.text = "Medium Pack\n1000 of Stars";
			extraPack.text = "Extra Pack\n2500 of Stars";
			howToPlay.text = "How To Play";
			howToPlayChild.text ="Touch The Colored Area To Change the Shield Color!";


				giftRecived.text="Nice !\nYou've received\nGift";
				nextLevel="Next Level : ";

			touch.text="TOUCH\nTHE SCREEN";
			cong.text="Congratulations !\nYou Won       from that";
			level="Level ";

			getReady="Get Ready";
			start="Start";

			youwin="YOU WIN!";
			nice = "NICE!";
			verygood="VERY GOOD!";
			nicejob="NICE JOB!";
			cool="COOL!";
			done="DONE!";
			wow="WOW!";
			great="GREAT";
			willdone="WILL DONE";
			greatjob="GREAT JOB!";



			tutrial_1="Tap To Change the Shield Color";
			tutrial_2="Collect Some Gifts";
			tutrial_3="Buy Some tools for help";
			tutrial_4="Use the Left or Right Buttons To use the tools";



		
			levelMode.text ="LEVELS";

			scoredMode.text ="SCORED";
			coloredMode.text ="COLORED";
			shapsMode.text ="SHAPES";




			colored_1="Hold and Drag to Destroy with your fingers";
			colored_2="Dont destroy the same color, will lose (-5) point";

			shaps_1="Attach the same shape";
			shaps_2="Drag and rotate the Shapes";

	
			exiteText.text = "Are you sure you wanna exit the game?";
			yes.text = "YES";
			no.text = "NO";
			pause.text="PAUSE";

			// Because the save sits inside the block, the choice is stored only for an index that
			// has a block. Start reads this key back on the next load.
			PlayerPrefs.SetInt ("LangugeSave", 0);
		}//EN
		// Blocks 1 to 5 follow the same pattern as block 0: they set Text.text directly and assign
		// the same set of static strings, then save their own index.
		if(nextButton==1)
		{
			totalScore [0].text ="Общий счет : "+GameManager.totalScore;
			totalScoreText="Общий счет : ";


			totalScore [1].text = "Общий счет";
			pauseTotalScore ="Общий счет : ";


			ice.text ="лед";
			leaser.text = "лазер";
			shield.text ="Щит";
			bigLeaser.text = "большой\nлазер";
			simplePack.text = "100 звезд";
			miniPack.text = "Mini Pack\n500 звезд";
			meduimPack.text = "Medium Pack\n1000 звезд";
			extraPack.text = "Extra Pack\n2500 звезд";
			howToPlay.text = "Как играть";
			howToPlayChild.text ="Нажмите цветная область, чтобы изменить цвет щита!";



				giftRecived.text="Ницца !\nВы получили\nПодарок";
				nextLevel="Следующий уровень : ";

			touch.text="СЕНСОРНОЕ\nЭКРАН";
			cong.text="Поздравления !\nТы победил       От этого";
			level="уровень ";

			getReady="Приготовься";
			start="Начало\n";

			youwin="ТЫ ПОБЕДИЛ!";
			nice = "ХОРОШИЙ!";
			verygood="ОТЛИЧНО!";
			nicejob="ХОРОШАЯ РАБОТА!";
			cool="КРУТО!";
			done="СДЕЛАННЫЙ!";
			wow="ВАУ!";
			great="ВЕЛИКИЙ";
			willdone="БУДЕТ СДЕЛАНО";
			greatjob="ОТЛИЧНАЯ РАБОТА!";





			tutrial_1="Нажмите, чтобы изменить цвет щита";
			tutrial_2="Собирают подарки";
			tutrial_3="Купить некоторые инструменты для помощи";
			tutrial_4="Используйте левую или правую кнопку, чтобы использовать инструменты";



			levelMode.text ="УРОВНИ";


			scoredMode.text ="запись";
			coloredMode.text ="ПОКРАШЕННЫЙ";
			shapsMode.text ="ФИГУРЫ";




			colored_1="проведет пресс-DD ярости уничтожить с кем-то пальцами";
			colored_2="Дон Дон уничтожить тот же цвет потеряет (-5) пункта";

			shaps_1="Приложить ту же форму";
			shaps_2="Перетащите и вращать круг форм";


			exiteText.text = "Вы уверены, что хотите выйти из игры?";
			yes.text = "да";
			no.text = "нет";
			pause.text="ПАУЗА";

			PlayerPrefs.SetInt ("LangugeSave", 1);
		}//RU
		if(nextButton==2)
		{
			totalScore [0].text ="Puntaje total : "+GameManager.totalScore;
			totalScoreText="Puntaje total : ";


			totalScore [1].text = "Puntaje total";
			pauseTotalScore = "Puntaje total : ";

			ice.text ="hielo";
			leaser.text = "Láser";
			shield.text ="Proteger";
			bigLeaser.text = "Grande\nLáser";
			simplePack.text = "100 de las estrellas";
			miniPack.text = "Mini Pack\n500 de las estrellas";
			meduimPack.text = "Medium Pack\n1000 de las estrellas";
			extraPack.text = "Extra Pack\n2500 de las estrellas";
			howToPlay.text = "Cómo jugar";
			howToPlayChild.text ="Toque el área de coloreado para cambiar el color del escudo!";


				giftRecived.text="Bonito !\nHas recibido\nRegalo";
				nextLevel="Siguiente nivel : ";

			touch.text="TOQUE\nLA PANTALLA";
			cong.text="Felicitaciones !\n   Ganaste       a partir de ese";
			level="Nivel ";

			getReady="Prepararse";
			start="comienzo";

			youwin="TÚ GANAS!";
			nice = "BONITO!";
			verygood="MUY BIEN!";
			nicejob="\nBUEN TRABAJO!";
			cool="GUAY!";
			done="HECHO!";
			wow="WOW!";
			great="ESTUPENDO";
			willdone="SE HECHO";
			greatjob="GRAN TRABAJO!";




			tutrial_1="Toque para cambiar el color del escudo";
			tutrial_2="Recoger algunos regalos";
			tutrial_3="Comprar algunas herramientas de ayuda";
			tutrial_4="Utilice los botones izquierdo o derecho a usar las herramientas";



			levelMode.text="NIVELES";

	
			scoredMode.text ="GRABAR";
			coloredMode.text ="COLOREADO";
			shapsMode.text ="FORMAS";



			colored_1="Y arrastrar hasta Destruye con los dedos";
			colored_2="No destruya el mismo color, perderá (-5) punto";


			shaps_1="Colocar la misma forma";
			shaps_2="Arrastrar y girar el círculo Formas";


			exiteText.text = "¿Seguro que quieres salir del juego";
			yes.text = "sí";
			no.text = "no";
			pause.text="PAUSA";


			PlayerPrefs.SetInt ("LangugeSave", 2);
		}//SP
		if(nextButton==3)
		{
			totalScore [0].text ="Score total : "+GameManager.totalScore;
			totalScoreText="Score total : ";


			totalScore [1].text = "Score total";
			pauseTotalScore = "Score total : ";


			ice.text ="glace";
			leaser.text = "Laser";
			shield.text ="Bouclier";
			bigLeaser.text = "Gros\nLaser";
			simplePack.text = "100 des étoiles";
			miniPack.text = "Mini Pack\n500 des étoiles";
			meduimPack.text = "Medium Pack\n1000 des étoiles";
			extraPack.text = "Extra Pack\n2500 des étoiles";
			howToPlay.text = "Comment jouer";
			howToPlayChild.text ="Appuyez sur la zone de couleur pour changer la couleur Bouclier!";



				giftRecived.text="Agréable !\nVous avez reçu\nCadeau";
				nextLevel="Niveau suivant : ";

			touch.text="TOUCHER\nTHE ECRAN";
			cong.text="Félicitations !Tu\n as gagné      à partir de ce";
			level="Niveau ";

			getReady="Soit prêt";
			start="Démarrer";

			youwin="VOUS GAGNEZ!";
			nice = "AGRÉABLE!";
			verygood="TRÈS BON!";
			nicejob="BON TRAVAIL!";
			cool="COOL!";
			done="TERMINÉ!";
			wow="WOW!";
			great="GÉNIAL";
			willdone="SERA FAIT";
			greatjob="BON TRAVAIL!";




			tutrial_1="Appuyez sur pour changer la couleur Bouclier";
			tutrial_2="Collecter Certains cadeaux";
			tutrial_3="Acheter Certains outils d'aide";
			tutrial_4="Utilisez les touches gauche ou droite pour utiliser les outils";



		
			levelMode.text ="LES NIVEAUX";


			scoredMode.text ="RECORD";
			coloredMode.text ="COLORÉ";
			shapsMode.text ="FORMES";




			colored_1="Tenez et faites glisser pour détruire avec vos doigts";
			colored_2="Ne détruisez pas la même couleur, va perdre (-5) le point";




			shaps_1="Attacher la même forme";
			shaps_2="Faites glisser et tourner le cercle Formes";



			exiteText.text = "Êtes-vous sûr de vouloir quitter le jeu?";
			yes.text = "Oui";
			no.text = "non";
			pause.text="PAUSE";



			PlayerPrefs.SetInt ("LangugeSave", 3);
		}//FR
		if(nextButton==4)
		{
			totalScore [0].text ="Gesamtpunktzahl : "+GameManager.totalScore;
			totalScoreText="Gesamtpunktzahl : ";


			totalScore [1].text = "Gesamtpunktzahl";
			pauseTotalScore = "Gesamtpunktzahl : ";


			ice.text ="Eis";
			leaser.text = "Laser";
			shield.text ="Schild";
			bigLeaser.text = "Groß\nLaser";
			simplePack.text = "100 of Stars";
			miniPack.text = "Mini Pack\n500 of Stars";
			meduimPack.text = "Medium Pack\n1000 of Stars";
			extraPack.text = "Extra Pack\n2500 of Stars";
			howToPlay.text = "Spielanleitung";
			howToPlayChild.text = "Berühren Sie den Farbbereich , um das Schild Farbe ändern!";



			giftRecived.text="nett !\nHaben Sie erhalten\nGeschenk";
				nextLevel="Nächste Ebene : ";

			touch.text="BERÜHREN\nDER BILDSCHIRM";
			cong.text="Herzliche Glückwünsche !Du\n  hast      davon";
			level="Ebene ";

			getReady="fertig machen";
			start="Anfang";

			youwin="DU GEWINNST!";
			nice = "NETT!";
			verygood="SEHR GUT!";
			nicejob="GUT GEMACHT!";
			cool="COOL!";
			done="ERLEDIGT!";
			wow="WOW!";
			great="GROSS";
			willdone="Wille geschehe";
			greatjob="GUT GEMACHT!";



			tutrial_1="Tippen Sie, um das Schild Farbe ändern";
			tutrial_2="Sammeln Geschenke";
			tutrial_3="Kaufen Sie ein paar Werkzeuge für die Hilfe";
			tutrial_4="Verwenden Sie den linken oder rechten Tasten, um die Werkzeuge zu benutzen";



			levelMode.text ="STUFEN";

			scoredMode.text ="AUFZEICHNEN";
			coloredMode.text ="FARBIG";

			shapsMode.text ="FORMEN";




			colored_1="Halten und Ziehen mit den Fingern zu zerstören";
			colored_2="Sie nicht die gleiche Farbe zerstören, verlieren (-5) Punkt";


			shaps_1="Bringen Sie die gleiche Form";
			shaps_2="Ziehen und drehen Sie die Formen Kreis";


			exiteText.text = "Sind Sie sicher, Sie wollen das Spiel beenden?";
			yes.text = "ja";
			no.text = "Nein";
			pause.text="PAUSE";


			PlayerPrefs.SetInt ("LangugeSave", 4);
		}//GR
		if(nextButton==5)
		{
			totalScore [0].text ="总得分 : "+GameManager.totalScore;
			totalScoreText="总得分 : ";


			totalScore [1].text = "总得分";
			pauseTotalScore = "总得分 : ";


			ice.text ="冰";
			leaser.text = "激光";
			shield.text ="屏蔽";
			bigLeaser.text = "大\n激光";
			simplePack.text = "100 星光";
			miniPack.text = "Mini Pack\n500 星光";
			meduimPack.text = "Medium Pack\n1000 星光";
			extraPack.text = "Extra Pack\n2500 星光";
			howToPlay.text = "怎么玩";
			howToPlayChild.text ="触摸颜色区域来改变外壳颜色!";



				giftRecived.text="尼斯 !\n您已收到\n礼品";
				nextLevel="下一级 : ";

			touch.text="触摸\n屏幕";
			cong.text="祝賀 ! 你贏了";
			level="水平 ";

			getReady="做好准备";
			start="开始";

			youwin="你赢了!";
			nice = "嘉!";
			verygood="很好!";
			nicejob="不错的工作!";
			cool="凉!";
			done="是啊!";
			wow="哇!";
			great="大";
			willdone="将完成";
			greatjob="做得好!";




			tutrial_1="点击要改变外壳颜色";
			tutrial_2="收集一些礼品";
			tutrial_3="买一些工具帮助";
			tutrial_4="使用向左或向右按钮使用的工具";



			levelMode.text ="水平";

			scoredMode.text ="记录";
			coloredMode.text ="有色";
			shapsMode.text ="形状";




			colored_1="按住並拖動用手指銷毀";
			colored_2="別毀了相同的顏色，就會失去（-5）點";


			shaps_1="附上相同的形狀";
			shaps_2="拖動和旋轉的圓形狀";


			exiteText.text = "你确定你想退出游戏？";
			yes.text = "是";
			no.text = "没有";
			pause.text="暂停";


			PlayerPrefs.SetInt ("LangugeSave", 5);
		}//CH
		// Blocks 6 and 7 hold Arabic and Hebrew script. Besides Text.text, each visible label's
		// FixArabic component is given the same string, and ShowText is called after that. Every
		// such Text object, and trans 0 to 9, must carry a FixArabic component for these blocks to
		// finish.
		if(nextButton==6)
		{
			totalScore [0].text ="مجموع النقاط : "+GameManager.totalScore;

			totalScoreText="مجموع النقاط : ";
			// The FixArabic string repeats the concatenation above, so it carries the same score
			// value.
			totalScore [0].GetComponent<FixArabic> ().text = "مجموع النقاط : " +GameManager.totalScore;
			totalScore [0].GetComponent<FixArabic> ().ShowText();


			totalScore [1].text = "مجموع النقاط";
			totalScore [1].GetComponent<FixArabic> ().text = "مجموع النقاط";
			totalScore [1].GetComponent<FixArabic> ().ShowText();

			pauseTotalScore = "مجموع النقاط : ";


			ice.text ="جليد";
			ice.GetComponent<FixArabic> ().text = "جليد";
			ice.GetComponent<FixArabic> ().ShowText();

			leaser.text = "الليزر";
			leaser.GetComponent<FixArabic> ().text = "الليزر";
			leaser.GetComponent<FixArabic> ().ShowText();

			shield.text ="درع";
			shield.GetComponent<FixArabic> ().text = "درع";
			shield.GetComponent<FixArabic> ().ShowText();

			bigLeaser.text = "بيغ\nليز";
			bigLeaser.GetComponent<FixArabic> ().text = "بيغ\nليز";
			bigLeaser.GetComponent<FixArabic> ().ShowText();

			simplePack.text = "100 النجوم";
			simplePack.GetComponent<FixArabic> ().text = "100 النجوم";
			simplePack.GetComponent<FixArabic> ().ShowText();

			miniPack.text = "Mini Pack\n500 النجوم";
			miniPack.GetComponent<FixArabic> ().text = "Mini Pack\n500 النجوم";
			miniPack.GetComponent<FixArabic> ().ShowText();

			meduimPack.text = "Medium Pack\n1000 النجوم";
			meduimPack.GetComponent<FixArabic> ().text = "Medium Pack\n1000 النجوم";
			meduimPack.GetComponent<FixArabic> ().ShowText();

			extraPack.text = "Extra Pack\n2500 النجوم";
			extraPack.GetComponent<FixArabic> ().text = "Extra Pack\n2500 النجوم";
			extraPack.GetComponent<FixArabic> ().ShowText();

			howToPlay.text = "كيفية أللعب";
			howToPlay.GetComponent<FixArabic> ().text = "كيفية أللعب";
			howToPlay.GetComponent<FixArabic> ().ShowText();

			howToPlayChild.text ="المس المنطقه الملونه لتغيير لون الدرع";
			howToPlayChild.GetComponent<FixArabic> ().text = "المس المنطقه الملونه لتغيير لون الدرع";
			howToPlayChild.GetComponent<FixArabic> ().ShowText();



			giftRecived.text="رلئع !\nلقد حصلت على\nهديه";
			giftRecived.GetComponent<FixArabic> ().text = "رلئع !\nلقد حصلت على\nهديه";
			giftRecived.GetComponent<FixArabic> ().ShowText();

			nextLevel="المرحلة التالية : ";
			// nextLevel has no Text field here, so trans[0] receives the same string through
			// FixArabic.
			trans [0].GetComponent<FixArabic> ().text = "المرحلة التالية : ";
			trans [0].GetComponent<FixArabic> ().ShowText();


			touch.text="المس\nالشاشه";
			touch.GetComponent<FixArabic> ().text = "المس\nالشاشه";
			touch.GetComponent<FixArabic> ().ShowText();

			cong.text="مبروك !\nلقد ربحت       من هذه";
			cong.GetComponent<FixArabic> ().text = "مبروك !\nلقد ربحت       من هذه";
			cong.GetComponent<FixArabic> ().ShowText();

			level="المرحله ";
			trans [1].GetComponent<FixArabic> ().text = "المرحله ";
			trans [1].GetComponent<FixArabic> ().ShowText();

			getReady="استعد";

			start="ابدأ";

			youwin="لقد ربحت!";
			trans [2].GetComponent<FixArabic> ().text = "لقد ربحت!";
			trans [2].GetComponent<FixArabic> ().ShowText();

			nice = "رائع!";
			verygood="جيد جدا!";
			nicejob="عمل رائع!";
			cool="ممتاز!";
			done="انتهى!";
			wow="واو!";
			great="أنت الأفضل";
			willdone="احسنت";
			greatjob="أحسنت \nصنعا!";




			tutrial_1="اضغط لتغيير\n لون الدرع";
			trans [3].GetComponent<FixArabic> ().text = "اضغط لتغيير\n لون الدرع";
			trans [3].GetComponent<FixArabic> ().ShowText();

			tutrial_2="احرص على الحصول\n على بعض الهدايا\n المجانية";
			tutrial_3="اشتري بعض المعدات\n ستساعدك كثيرا";
			tutrial_4="اضغط على المعدات\n لتستمعلها داخل \nالمعركه";



			levelMode.text ="مراحل";
			trans [4].GetComponent<FixArabic> ().text = "مراحل";
			trans [4].GetComponent<FixArabic> ().ShowText();


			scoredMode.text ="تحدي";
			trans [5].GetComponent<FixArabic> ().text = "تحدي";
			trans [5].GetComponent<FixArabic> ().ShowText();

			coloredMode.text ="الملونه";
			trans [6].GetComponent<FixArabic> ().text = "الملونه";
			trans [6].GetComponent<FixArabic> ().ShowText();
			
			shapsMode.text ="الأشكال";
			trans [7].GetComponent<FixArabic> ().text = "الأشكال";
			trans [7].GetComponent<FixArabic> ().ShowText();




			colored_1="اضغط وحرك باصبعك\n لتدميير الاشكال";
			trans [8].GetComponent<FixArabic> ().text = "اضغط وحرك باصبعك\n لتدميير الاشكال";
			trans [8].GetComponent<FixArabic> ().ShowText();

			colored_2="لا تدمر نفس اللون\n سوف تفقد )-5( نقطة";


			shaps_1="لائم الأشكال";
			trans [9].GetComponent<FixArabic> ().text = "لائم الأشكال";
			trans [9].GetComponent<FixArabic> ().ShowText();

			shaps_2="اضغط وادر مجموعه الأشكال";



			exiteText.text = "هل أنت متأكد أنك تريد\n الخروج من اللعبة؟";
			exiteText.GetComponent<FixArabic> ().text = "هل أنت متأكد أنك تريد\n الخروج من اللعبة؟";
			exiteText.GetComponent<FixArabic> ().ShowText();
			yes.text = "نعم";
			yes.GetComponent<FixArabic> ().text = "نعم";
			yes.GetComponent<FixArabic> ().ShowText();
			no.text = "لا";
			no.GetComponent<FixArabic> ().text = "لا";
			no.GetComponent<FixArabic> ().ShowText();
			pause.text="وقفة";
			pause.GetComponent<FixArabic> ().text = "وقفة";
			pause.GetComponent<FixArabic> ().ShowText();

			// Same save as the other blocks; Start restores this index on the next load.
			PlayerPrefs.SetInt ("LangugeSave", 6);
		}// A
		// Same pattern as block 6, using the same Text fields and the same trans slots 0 to 9 in
		// the same order.
		if(nextButton==7)
		{
			totalScore [0].text ="תוצאה סופית : "+GameManager.totalScore;
			totalScoreText="תוצאה סופית : ";
			// As in block 6, this repeats the score concatenation for the FixArabic text.
			totalScore [0].GetComponent<FixArabic> ().text = "תוצאה סופית : " +GameManager.totalScore;
			totalScore [0].GetComponent<FixArabic> ().ShowText();


			totalScore [1].text = "תוצאה סופית";
			totalScore [1].GetComponent<FixArabic> ().text = "תוצאה סופית";
			totalScore [1].GetComponent<FixArabic> ().ShowText();

			pauseTotalScore = "תוצאה סופית : ";


			ice.text ="קֶרַח";
			ice.GetComponent<FixArabic> ().text = "קֶרַח";
			
			ice.GetComponent<FixArabic> ().ShowText();

			leaser.text = "לייזר";
			leaser.GetComponent<FixArabic> ().text = "לייזר";
			leaser.GetComponent<FixArabic> ().ShowText();

			shield.text ="מָגֵן";
			shield.GetComponent<FixArabic> ().text = "מָגֵן";
			shield.GetComponent<FixArabic> ().ShowText();

			bigLeaser.text = "ביג\nלייזר";
			bigLeaser.GetComponent<FixArabic> ().text = "ביג\nלייזר";
			bigLeaser.GetComponent<FixArabic> ().ShowText();

			simplePack.text = "100 של כוכבים";
			simplePack.GetComponent<FixArabic> ().text = "100 של כוכבים";
			simplePack.GetComponent<FixArabic> ().ShowText();

			miniPack.text = "Mini Pack\n500  של כוכבים";
			miniPack.GetComponent<FixArabic> ().text = "Mini Pack\n500  של כוכבים";
			miniPack.GetComponent<FixArabic> ().ShowText();

			meduimPack.text = "Medium Pack\n1000 של כוכבים";
			meduimPack.GetComponent<FixArabic> ().text = "Medium Pack\n1000 של כוכבים";
			meduimPack.GetComponent<FixArabic> ().ShowText();

			extraPack.text = "Extra Pack\n2500 של כוכבים";
			extraPack.GetComponent<FixArabic> ().text = "Extra Pack\n2500 של כוכבים";
			extraPack.GetComponent<FixArabic> ().ShowText();

			howToPlay.text = "איך לשחק";
			howToPlay.GetComponent<FixArabic> ().text = "איך לשחק";
			howToPlay.GetComponent<FixArabic> ().ShowText();

			howToPlayChild.text ="לגעת באזור הצבעוני \nכדי לשנות את צבע המגן!";
			howToPlayChild.GetComponent<FixArabic> ().text = "לגעת באזור הצבעוני \nכדי לשנות את צבע המגן!";
			howToPlayChild.GetComponent<FixArabic> ().ShowText();



				giftRecived.text="נֶחְמָד\nקבלת\nמתנה";
			giftRecived.GetComponent<FixArabic> ().text = "נֶחְמָד\nקבלת\nמתנה";
			giftRecived.GetComponent<FixArabic> ().ShowText();

				nextLevel="שלב הבא : ";
			trans [0].GetComponent<FixArabic> ().text = "שלב הבא : ";
			trans [0].GetComponent<FixArabic> ().ShowText();

			touch.text="לגעת\nהמסך";
			touch.GetComponent<FixArabic> ().text = "לגעת\nהמסך";
			touch.GetComponent<FixArabic> ().ShowText();

			cong.text="מזל טוב !\nניצחת       מזה";
			cong.GetComponent<FixArabic> ().text = "מזל טוב !\nניצחת       מזה";
			cong.GetComponent<FixArabic> ().ShowText();

			level="רָמָה ";
			trans [1].GetComponent<FixArabic> ().text = "רָמָה ";
			trans [1].GetComponent<FixArabic> ().ShowText();

			getReady="להתכונן";

			start="תתחיל";

			youwin="ניצחת!";
			trans [2].GetComponent<FixArabic> ().text = "ניצחת!";
			trans [2].GetComponent<FixArabic> ().ShowText();
			


			nice = "נֶחְמָד!";
			verygood="טוב\n מאוד!";
			nicejob="עבודה\nיפה!";
			cool="מגניב!";
			done="בוצע!";
			wow="וואו!";
			great="טוב";
			willdone="כל \nהכבוד";
			greatjob="עבודה \nטובה";




			tutrial_1="הקש כדי לשנות\n את צבע המגן";
			trans [3].GetComponent<FixArabic> ().text = "הקש כדי לשנות\n את צבע המגן";
			trans [3].GetComponent<FixArabic> ().ShowText();

			tutrial_2="לאסוף כמה מתנות";
			tutrial_3="קנה כלים \nמסוימים לעזרה";
			tutrial_4="השתמש בלחצני\n שמאלה או ימינה\n כדי להשתמש בכלים";



			levelMode.text ="רמות";
			trans [4].GetComponent<FixArabic> ().text = "רמות";
			trans [4].GetComponent<FixArabic> ().ShowText();

			scoredMode.text ="אתגר";
			trans [5].GetComponent<FixArabic> ().text = "אתגר";
			trans [5].GetComponent<FixArabic> ().ShowText();

			coloredMode.text ="צבעיים";
			trans [6].GetComponent<FixArabic> ().text = "צבעיים";
			trans [6].GetComponent<FixArabic> ().ShowText();

			shapsMode.text ="צורות";
			trans [7].GetComponent<FixArabic> ().text = "צורות";
			trans [7].GetComponent<FixArabic> ().ShowText();




			colored_1="חזק וגרור כדי\n להשמיד עם אצבע";
			trans [8].GetComponent<FixArabic> ().text = "חזק וגרור כדי\n להשמיד עם אצבע";
			trans [8].GetComponent<FixArabic> ().ShowText();

			colored_2="אל תהרוס אותו הצבע\n יאבד )-5( נקודה";


			shaps_1="צרף באותה צורה";
			trans [9].GetComponent<FixArabic> ().text = "צרף באותה צורה";
			trans [9].GetComponent<FixArabic> ().ShowText();

			shaps_2="גרור לסובב \n את הצורות";



			exiteText.text = "האם אתה בטוח שאתה \nרוצה לצאת מהמשחק?";
			exiteText.GetComponent<FixArabic> ().text = "האם אתה בטוח שאתה \nרוצה לצאת מהמשחק?";
			exiteText.GetComponent<FixArabic> ().ShowText();
			yes.text = "כן";
			yes.GetComponent<FixArabic> ().text = "כן";
			yes.GetComponent<FixArabic> ().ShowText();
			no.text = "לא";
			no.GetComponent<FixArabic> ().text = "לא";
			no.GetComponent<FixArabic> ().ShowText();
			pause.text="הפסקה";
			pause.GetComponent<FixArabic> ().text = "הפסקה";
			pause.GetComponent<FixArabic> ().ShowText();

			// Saves index 7, the last index that ChnageLanguge handles.
			PlayerPrefs.SetInt ("LangugeSave", 7);
		}//H
	}
	
	/// <summary>
	/// Starts close by name, so the panel switch happens at the end of the current frame rather
	/// than during this call.
	/// </summary>
	public void CloseLocalization()
	{
		StartCoroutine("close");
	}
	/// <summary>
	/// Hides the language panel and shows mainMenu and settings, so all three GameObjects must be
	/// assigned. It does not call ChnageLanguge, so a label picked with the arrow methods is not
	/// applied by closing.
	/// </summary>
	IEnumerator close()
	{
		yield return new WaitForEndOfFrame();
		changeLangugeObj.SetActive (false);
		mainMenu.SetActive (true);
		settings.SetActive (true);

	}
	/// <summary>
	/// Steps forward through languge with wraparound. With 8 names and nextButton at 7, the check 7
	/// &lt; 7 fails, so the index resets to 0 and the first name is shown. Only the label changes:
	/// text is applied, and the index saved, only when ChnageLanguge runs.
	/// </summary>
	public void RightClick ()
	{
		// The else-if branch catches every index at or past the last entry, including out-of-range
		// ones, and maps them to 0.
		if (nextButton < languge.Length - 1) {
			nextButton++;

			languge_Text.text = languge [nextButton];
		} else if (nextButton >= languge.Length - 1) {

			nextButton = 0;

			languge_Text.text = languge [0];
		}
		
	}

	/// <summary>
	/// Steps backward with wraparound. With 8 names, nextButton 3 becomes 2, while 0 takes the
	/// second branch, becomes 7, and shows the last name.
	/// </summary>
	public void LeftClick()
	{
		// An index above the last entry matches neither branch, so it stays unchanged and the
		// label is not updated.
		if (nextButton <= languge.Length - 1 && nextButton > 0) {
			nextButton--;
			languge_Text.text = languge [nextButton];

		} else if (nextButton <= 0) {
			// With an empty languge this would set the index to -1 and the next line would index
			// -1, so the array needs at least one entry.
			nextButton = languge.Length - 1;
			languge_Text.text = languge [languge.Length -1 ];
		}
	}
}
