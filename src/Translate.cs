/*
 * Returns user-facing text in the device's system language. A switch on the language name picks
 * one of several fixed strings per message and falls back to English for any other language. Each
 * call builds a new StringBuilder holding a single appended string, so the result equals the
 * chosen literal, with the caller's value spliced in for the cloak message. Instances hold no
 * state of their own; the language is read once into a static field shared by all of them, and
 * callers create an instance and call one method per message.
 */
using UnityEngine;
using System.Text;
using System.Collections.Generic;

public class Translate
{
	private static Dictionary<string , int> h;
	private static Dictionary<string , int> i;
	private static Dictionary<string , int> j;
	private static Dictionary<string , int> k;

    /// <summary>
    /// Holds the SystemLanguage enum name, such as "French", captured once at class initialization,
    /// so a language change while the game is running is not seen. The case labels below must match
    /// these enum names exactly, or the English default applies.
    /// </summary>
    static string lang = (Application.systemLanguage).ToString();

	/// <summary>
	/// Builds the controller hint: a fixed heading line followed by two instruction lines,
	/// separated by newlines, in the detected language.
	/// </summary>
	public string TranslateDpad()
	{
		
        // A single Append followed by ToString gives the same text as returning the literal; all
        // four methods follow this pattern.
        StringBuilder sb = new StringBuilder();
       

        // Languages without a case, such as Korean or Italian, and Unknown all take the default
        // branch.
        switch (lang)
        {
            case "Vietnamese":
                sb.Append("D-Pad/Gamepad\nNhấn phím mũi tên để thay đổi nút.\nNhấn trung tâm hoặc nút 'A' để khởi động.");
                break;
            // Simplified, traditional and plain Chinese are separate enum values, so each needs
            // its own case even where the texts are nearly the same.
            case "ChineseSimplified":
                sb.Append("D-Pad/Gamepad\n按箭头键更改按钮.\n按中心或“A”按钮启动.");
                break;
            case "ChineseTraditional":
                sb.Append("D-Pad/Gamepad\n按箭頭鍵更改按鈕.\n按中心或“A”按鈕啟動.");
                break;
            case "Chinese":
                sb.Append("D-Pad/Gamepad\n按箭頭鍵更改按鈕 .\n按中心或“A”按鈕啟動 .");
                break;
            case "Arabic":
                sb.Append("D-Pad/Gamepad\nاضغط على مفاتيح الأسهم لتغيير الزر.\nاضغط على المركز أو الزر 'A' لإطلاقه.");
                break;
            case "French":
                sb.Append("D-Pad/Gamepad\nAppuyez sur la touche flèche pour changer bouton.\nAppuyez sur le centre ou 'A' pour lancer.");
                break;
            case "German":
                sb.Append("D-Pad/Gamepad\nDrücken Sie die Pfeiltasten, um auf die Schaltfläche Ändern.\nDrücken Sie die Mitteltaste oder 'A' zu starten.");
                break;
            case "Spanish":
                sb.Append("D-Pad/Gamepad\nPulse las teclas de flecha botón para cambiar.\nPulse el centro o el botón 'A' para poner en marcha.");
                break;
            case "Russian":
                sb.Append("D-Pad/Gamepad\nНажмите клавиши со стрелками, чтобы сменить кнопку.\nНажмите на центр или 'A' кнопку для запуска.");
                break;
            case "Japanese":
                sb.Append("D-Pad/Gamepad\n矢印キーを押してボタンを変更する.\nセンターまたは「A」ボタンを押して起動します.");
                break;
			case "Portuguese":
				sb.Append("D-Pad/Gamepad\nPressione as teclas de direção para mudar o botão.\nPressione o botão central ou 'A' para iniciar.");
				break;
			case "Thai":
				sb.Append("D-Pad/Gamepad\nกดปุ่มลูกศรเพื่อเปลี่ยนปุ่ม.\nกดปุ่มตรงกลางหรือปุ่ม 'A' เพื่อเริ่มต้น.");
				break;
			case "Indonesian":
				sb.Append("D-Pad/Gamepad\nTekan tombol panah untuk berganti tombol.\nTekan tombol tengah atau tombol 'A' untuk memulai.");
				break;
            // The English text also serves as the fallback for every unlisted language.
            default:
                sb.Append("D-Pad/Gamepad\nPress the arrow keys to change button.\nPress the center or 'A' button to launch.");
                break;
        }

        // The result is never null or empty, since every path, including default, appends a
        // non-empty literal.
        return sb.ToString();            
    }

	/// <summary>
	/// Builds the multi-line controls help that the menu's help toggle shows. Sections are
	/// separated by blank lines, and some translations, such as French and Spanish, break one
	/// sentence across two lines with an embedded newline.
	/// </summary>
	public string TranslateHelp()
	{
		StringBuilder sb = new StringBuilder();

        // Uses the same language switch as TranslateDpad, with the same Chinese and fallback
        // rules.
        switch (lang)
        {
            case "Vietnamese":
                sb.Append("D-PAD/GAMEPAD: \nỞ giữa hoặc nút 'A': Các tàu bắn vũ khí.\nPhím mũi tên di chuyển tàu.\n\nMÀN HÌNH CẢM ỨNG:\nChạm hoặc bấm: Các tàu bắn vũ khí.\nTrượt lên phải xuống trái: Các tàu di chuyển.\n");
                break;
            case "ChineseSimplified":
                sb.Append("D-PAD/GAMEPAD: \n中心或'A'按钮 : 宇宙飞船发射武器 .\n箭头键移动船 .\n\n触摸屏 :\n触摸或点按 : 船发射武器 .\n向上 / 向下滑动 : 船移动 .\n");
                break;
            case "ChineseTraditional":
                sb.Append("D-PAD/GAMEPAD: \n中心或'A'按鈕：太空飛船發射武器 .\n箭頭鍵移動船 .\n\n觸摸屏 :\n觸摸或點擊：船發射武器 .\n滑動左 / 右：船移動 .\n");
                break;
            case "Chinese":
                sb.Append("D-PAD/GAMEPAD: \n中心或'A'按鈕：太空飛船發射武器 .\n箭頭鍵移動太空船 .\n\n觸摸屏 :\n觸摸或點擊：太空船射擊武器 .\n向左/向右滑動：太空船向左/向右移動 .\n");
                break;
            case "Arabic":
                sb.Append("D-PAD/GAMEPAD: \nمركز أو زر 'A': سفينة الفضاء يطلق النار على السلاح.\nمفاتيح الأسهم نقل السفينة\n\nشاشة اللمس:\nالمس أو الحنفية: السفينة تبادل لاطلاق النار على سلاح\nالشريحة الحق: السفينة الفضائية ينتقل إلى اليمين.\n");
                break;
            case "French":
                sb.Append("D-PAD/GAMEPAD: \nCentre ou 'A' bouton: La vaisseau spatial tire l'arme.\nFlèches Déplacer le vaisseau spatial.\n\nÉcran tactile:\nTouche: La vaisseau spatial tire l'arme.\nFaites glisser vers la droite: le vaisseau spatial se \ndéplace vers la droite.\n");
                break;
            case "German":
                sb.Append("D-PAD/GAMEPAD:\nMittlere oder 'A' -Taste: Das Raumschiff schießt die Waffe.\nPfeiltasten bewegen das Raumschiff.\n\nTelefon/Tablette:\nBerühren oder Tippen: Das Schiff schießt die Waffe.\nSchieben Sie rechts: Das Schiff bewegt sich.\n");
                break;
            case "Spanish":
                sb.Append("D-PAD/GAMEPAD:\nCentro o 'A' botón: La nave espacial dispara el arma.\nLas teclas de flecha mueven la nave.\n\nTeléfono/Tableta:\nPulse o Toque: La nave dispara el arma.\nDeslizar Izquierda / Derecha: La nave espacial se mueve a \nla izquierda / derecha.\n");
                break;
            case "Russian":
                sb.Append("D-PAD/GAMEPAD:\nЦентр или 'A' кнопки: Корабль стреляет оружие.\nКлавиши со стрелками переместить судно.\n\nТелефон/таблетка:\nНажмите или коснитесь: Корабль стреляет оружие.\nСдвиньте вправо: Судно движется.\n");
                break;
            case "Japanese":
                sb.Append("D-PAD/GAMEPAD: \nセンターまたは 'A'ボタン：宇宙船が武器を発射する。\n矢印キー宇宙船を動かします。\n\nタッチスクリーン：\nタッチまたはタップ：宇宙船が武器を発射する。\n左/右スライド：宇宙船が左/右に移動します。\n");
            break;
			case "Portuguese":
				sb.Append("D-PAD/GAMEPAD:\nCentro ou botão 'A': O navio Dispara a arma.\nAs teclas de seta mover o navio.\n\nTelefone / Tablet:\nTocar ou Tap: The Ship Dispara a arma.\nDeslize para cima/baixo/esquerda/direita: O navio se move.\n");
				break;
			case "Thai":
				sb.Append("D-PAD/GAMEPAD:\nปุ่มกลางหรือปุ่ม 'A': เรือจะยิงอาวุธ.\nปุ่มลูกศรย้ายยานอวกาศ.\n\nหน้าจอสัมผัส:\nสัมผัส: ยานอวกาศยิงอาวุธ.\nกวาดไปทางซ้าย / ขวา: ยานอวกาศจะเลื่อนไปทางซ้าย / ขวา\n");
				break;
			case "Indonesian":
				sb.Append("D-PAD/GAMEPAD:\nTengah atau 'A': Spaceship Menembak Senjata.\nTombol panah Memindahkan kapal.\n\nLAYAR SENTUH:\nSentuh: Spaceship Menembak Senjata.\nGeser Kanan: Spaceship Bergerak ke Kanan.\n");
				break;
            default:
                // Only this English branch adds a keyboard section, so other languages show
                // gamepad and touch controls only.
                sb.Append("D-PAD/GAMEPAD: \nCenter or 'A' button: The Ship Fires the Weapon.\nThe Arrow Keys Move the ship to the Front/Back/Left/Right.\n\nTOUCH SCREEN:\nTouch or Tap: The Ship Fires the Weapon.\nSlide Up/Dn/Lf/Rt: The Ship Moves to the Front/Back/Left/Right.\n\nKEYBOARD:\nL-ctrl:  The Ship Fires the Weapon.\nThe Arrow Keys move the Ship.");
                break;
        }

        return sb.ToString();            
    }

	/// <summary>
	/// Formats the cloak countdown as a label, a colon, the caller's time text and a unit word.
	/// sTime is inserted unchanged, so the caller decides its rounding and format.
	/// </summary>
	public string TranslateCloak(string sTime)
	{
		// The padding puts one space on each side of sTime; for example, sTime "3.5" yields
		// "Cloak: 3.5 seconds" in English.
		string a = ": " + sTime + " ";
		StringBuilder sb = new StringBuilder();
       
        // Every branch keeps the order label, time, unit; only the two words vary.
        switch (lang)
        {
            case "Vietnamese":
                sb.Append("Trong suốt" + a +  "Giây");
                break;
            case "ChineseSimplified":
                sb.Append("透明" + a + "秒");
                break;
            case "ChineseTraditional":
                sb.Append("透明" + a + "秒");
                break;
            case "Chinese":
                sb.Append("透明" + a + "秒");
                break;
            case "Arabic":
                sb.Append("شفاف" + a + "ثواني");
                break;
            case "French":
                sb.Append("Transparent" + a + "Secondes");
                break;
            case "German":
                sb.Append("Transparent" + a + "Sekunden");
                break;
            case "Spanish":
                sb.Append("Transparente" + a + "segundos");
                break;
            case "Russian":
                sb.Append("прозрачный" + a + "секунд");
                break;
            case "Japanese":
                sb.Append("トランスペアレント" + a + "秒");
                break;
			case "Portuguese":
				sb.Append("Transparente" + a + "Segundos");
				break;
			case "Thai":
				sb.Append("โปร่งใส" + a + "วินาที");
				break;
			case "Indonesian":
				sb.Append("Transparan" + a + "Detik");
				break;
            // Unlisted languages get the English label and a lowercase unit, while some
            // translations capitalize the unit.
            default:
                sb.Append("Cloak" + a +  "seconds");
                break;
        }

        return sb.ToString();
    }
	
	/// <summary>
	/// Returns the game-over banner in the detected language; the combat controller shows it when
	/// the last ship is lost, just before loading the first scene.
	/// </summary>
	public string TranslateGameOver()
	{
		// Every branch appends this suffix, so English yields "Game Over !" with a space before
		// the mark.
		string a = " !";
		StringBuilder sb = new StringBuilder();

        // Both traditional Chinese variants share one text here, which differs from the simplified
        // form.
        switch (lang)
        {
            case "Vietnamese":
                sb.Append("Trò chơi kết thúc" + a);
                break;
            case "ChineseSimplified":
                sb.Append("游戏结束" + a);
                break;
            case "ChineseTraditional":
                sb.Append("遊戲結束" + a);
                break;
            case "Chinese":
                sb.Append("遊戲結束" + a);
                break;
            case "Arabic":
                sb.Append("نهاية اللعبة" + a);
                break;
            case "French":
                sb.Append("Fin du jeu" + a);
                break;
            case "German":
                sb.Append("Spielende" + a);
                break;
            case "Spanish":
                sb.Append("Juego terminado" + a);
                break;
            case "Russian":
                sb.Append("Конец игры" + a);
                break;
            case "Japanese":
                sb.Append("ゲーム終了" + a);
                break;
			case "Portuguese":
				sb.Append("Final do jogo" + a);
				break;
			case "Thai":
				sb.Append("สิ้นสุดเกม" + a);
				break;
			case "Indonesian":
				sb.Append("Akhir permainan" + a);
				break;
            default:
                sb.Append("Game Over" + a);
                break;
        }

        return sb.ToString();
    }

}
