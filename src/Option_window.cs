/*
 * Drives the options popup. OnEnable syncs the labels for the 0/1 settings in GaCaData and the
 * ending-replay button, rearranges the buttons on iPhone, and asks the game service to connect.
 * Each toggle handler flips a GaCaData field through Option_Switch, which saves it to PlayerPrefs;
 * BGM_Switch and Sound_Switch then mute or unmute through SoundManager. ChdeCheck redeems typed
 * codes: it tries the date-based formula in CodeCheck for codes starting with "00", then a fixed
 * table gated by DateCheck and a per-code PlayerPrefs flag. The save and load windows show a login
 * button or an action button depending on the connection state, and CloudSave and CloudLoad hand
 * off to the platform's cloud save class.
 */
using UnityEngine;
using UnionAssets.FLE;

public class Option_window : MonoBehaviour {

	/// <summary>
	/// Each label marks one 0/1 setting. OnEnable and Option_Switch make it active only when the
	/// matching GaCaData field is exactly 1.
	/// </summary>
	public GameObject BGM_Label;
	public GameObject Sound_Label;
	public GameObject Manner_Label;
	public GameObject LowPhone_Label;

	/// <summary>
	/// On iPhone, OnEnable hides Drip_btn and moves Reset_btn, dalnenia_btn and Help_btn.
	/// </summary>
	public GameObject Drip_btn;
	public GameObject Reset_btn;
	public GameObject dalnenia_btn;
	public GameObject Help_btn;
	public GameObject Restore_btn;

    /// <summary>
    /// Open_Library hides this button once the TutoTutoFin flag is 1, so the one-time reward in
    /// TutoFin is no longer offered there.
    /// </summary>
    public GameObject Tutofin_Btn;

    /// <summary>
    /// Assigned in Awake, so it refers to the most recently awoken instance.
    /// </summary>
    public static Option_window me;
    public GameObject Tip_Library;
    public GameObject RealReset;
    public GameObject CodeField;
    /// <summary>
    /// AlreadyUsed, Nojam and Old are the three failure messages ChdeCheck can show: the code was
    /// already redeemed, the code is unknown, or the code is known but does not grant.
    /// </summary>
    public GameObject AlreadyUsed;
    public GameObject Nojam;
    public GameObject Old;
    /// <summary>
    /// OnEnable shows this only while GaCaData.Ending_Count is above 0.
    /// </summary>
    public GameObject EndingAgain_btn;
   
    /// <summary>
    /// ChdeCheck copies this label's text into Checksum_Drip, and CodeCheck parses that field.
    /// </summary>
    public UILabel Target_Drip;
    public string Checksum_Drip;
    /// <summary>
    /// Index into GaCaData.CrystalGetValue found by CodeCheck. Every check first resets it to 0,
    /// and ChdeCheck reads it to pick the crystal amount.
    /// </summary>
    public int RestoreNumber;

    public GameObject Save_Window;
    public GameObject Load_Window;
    public GameObject Save_Fin;
    public GameObject No_Data;
    public GameObject Login_forSave_Btn;
    public GameObject Save_Btn;
    public GameObject Login_forLoad_Btn;
    public GameObject Load_Btn;
    /// <summary>
    /// CloudSave and CloudLoad restart this object when a transfer begins.
    /// </summary>
    public GameObject Waiting;
    public UILabel Wait_label;

	// Use this for initialization
    public void Awake()
    {
        me = this;
    }



	/// <summary>
	/// Runs each time the window is enabled, so the labels match the current GaCaData values rather
	/// than those from the last time it was shown. A label is hidden for any value other than 1.
	/// </summary>
	void OnEnable () {
        if (GaCaData.Manner == 1)
        {
            Manner_Label.SetActive(true);
        }
        else
        {
            Manner_Label.SetActive(false);
        }

        if (GaCaData.LowPhone == 1)
        {
            LowPhone_Label.SetActive(true);
        }
        else
        {
            LowPhone_Label.SetActive(false);
        }

        if (GaCaData.BGM == 1)
        {
            BGM_Label.SetActive(true);
        }
        else
        {
            BGM_Label.SetActive(false);
        }

        if (GaCaData.Sound == 1)
        {
            Sound_Label.SetActive(true);
        }
        else
        {
            Sound_Label.SetActive(false);
        }

        if (GaCaData.Ending_Count > 0)
        {
            EndingAgain_btn.SetActive(true);
        }
        else
        {
            EndingAgain_btn.SetActive(false);
        }

        // On iPhone the Drip button is hidden, and Reset, dalnenia and Help move onto one row at y
        // = -73, spaced 160 apart, to fill the gap.
        if ((Application.platform == RuntimePlatform.IPhonePlayer))
       {
         Drip_btn.SetActive(false);
                Reset_btn.transform.localPosition = new Vector3(0, -73, 0);
                dalnenia_btn.transform.localPosition = new Vector3(160, -73, 0);
                Help_btn.transform.localPosition = new Vector3(-160, -73, 0);
       }

        // Connect is requested only while the state is not CONNECTED. An already connected service
        // is left alone.
        if (SA_Singleton<UM_GameServiceManager>.instance.ConnectionSate != UM_ConnectionState.CONNECTED)
        {
            SA_Singleton<UM_GameServiceManager>.Instance.Connect();
        }
	}
	
    /// <summary>
    /// Flips a 0/1 setting passed by ref, so the GaCaData field itself changes. The value is
    /// written to PlayerPrefs under Name, and Label is shown when the value is 1. Values
    /// other than 1 are treated as 0 and become 1.
    /// </summary>
    void Option_Switch(ref int Value, string Name, GameObject Label)
    {
        // Turning the parent off and on again re-runs its components' disable and enable
        // callbacks, which refreshes the button before the label changes.
        Label.transform.parent.gameObject.SetActive(false);
        Label.transform.parent.gameObject.SetActive(true);

        // Example: a Value of 1 becomes 0, plays PlaceSetting, saves 0 and hides the label. A
        // Value of 0, or any stray value such as 2, becomes 1, plays Cancel, saves 1 and shows the
        // label.
        if (Value == 1)
        {
            Value = 0;
            SoundManager.me.PlaceSetting();
            PlayerPrefs.SetInt(Name, 0);
            Label.SetActive(false);              
        }
        else
        {
            Value = 1;
            SoundManager.me.Cancel();
            PlayerPrefs.SetInt(Name, 1);
            Label.SetActive(true);
        }
    }


	/// <summary>
	/// Each switch passes its GaCaData field by ref together with a PlayerPrefs key of the same
	/// name. The field and the key must stay paired, or the saved value will not match the live
	/// one.
	/// </summary>
	public void Manner_Switch()
	{
        Option_Switch(ref GaCaData.Manner,"Manner", Manner_Label);
	}
	public void LowPhone_Switch()
	{
        Option_Switch(ref GaCaData.LowPhone, "LowPhone", LowPhone_Label);
    }
	public void BGM_Switch()
	{
       Option_Switch(ref GaCaData.BGM, "BGM", BGM_Label);

        // Read after the flip: 0 turns music on and 1 mutes it. So for BGM a value of 1 means
        // muted, and the shown label marks the muted state.
        if(GaCaData.BGM == 0)
        {
            SoundManager.me.BGM_On();
        }
        else
        {
            SoundManager.me.BGM_Mute(); 
        }
	}
	public void Sound_Switch()
	{
        Option_Switch(ref GaCaData.Sound, "Sound", Sound_Label);

        // Follows the same rule as BGM_Switch: a value of 1 means sound effects are muted.
        if (GaCaData.Sound == 0)
        {
            SoundManager.me.Sound_On();
        }
        else
        {
            SoundManager.me.Sound_Mute();
        }
	}
	
    public void Open_Library()
    {
        // This method only ever hides the button. It never re-activates it, even if the flag is
        // later cleared.
        if (PlayerPrefs.GetInt("TutoTutoFin", 0) == 1)
        {
            Tutofin_Btn.SetActive(false);
        }
        MainPublisher.me.Popup(Tip_Library, true);
    }

    public void Reset()
    {
        // Only opens the confirmation popup. No game data changes here.
        MainPublisher.me.Popup(RealReset, true);
    }

    public void VisitCredit()
    {
        Application.OpenURL("https://credits.example/");
    }

    public void CodeWriting()
    {
        // Clears the three result messages so an earlier outcome is not still visible when the
        // code field opens again.
        SoundManager.me.Fail();
        AlreadyUsed.SetActive(false);
        Nojam.SetActive(false);
        Old.SetActive(false);
        MainPublisher.me.Popup(CodeField, true);
    }

	public void Restore()
	{
		UM_Billing.me.Restore();
	}

    public void EndingAgain()
    {
        MainPublisher.me.GoToEnding();
    }

    /// <summary>
    /// Redeems the typed code. Codes that start with "00" first go through the date-based restore
    /// check, which ends the redemption once it grants. Every other code then goes through the
    /// fixed-code table, and any code already marked 1 in PlayerPrefs shows AlreadyUsed instead.
    /// </summary>
    public void ChdeCheck()
    {
        // The whole text serves both as the value to match and as the PlayerPrefs key that marks a
        // code as used, so every distinct string has its own used flag.
        Checksum_Drip = Target_Drip.text;

        // The length check stops Substring from throwing on input shorter than two characters,
        // such as "0" or an empty field.
        if (Checksum_Drip.Length >= 2 && Checksum_Drip.Substring(0, 2) == "00")
        {
            Debug.Log("RestoreCode");
            // A restore code already marked 1 skips this block. The later check then reports it as
            // AlreadyUsed.
            if (PlayerPrefs.GetInt(Checksum_Drip, 0) == 0)
            {
                if (CodeCheck(Checksum_Drip))
                {
                    MainPublisher.me.PopupAllClose();
                    SoundManager.me.Congretu();
                    // The code is marked used before rewards are granted.
                    PlayerPrefs.SetInt(Checksum_Drip, 1);
                    // The crystal amount is the CrystalGetValue entry that CodeCheck matched,
                    // chosen through RestoreNumber.
                    MainPublisher.me.GetCrystal(GaCaData.CrystalGetValue[RestoreNumber]);
                    MainPublisher.me.FiverModeStart(60, false);
                    return;
                }
                else
                {
                    // A failed restore code falls through to the switch. No case label starts with
                    // "00", so it reaches default and Nojam is shown as well.
                    SoundManager.me.Cancel();
                }
            }
        }

        // A granted restore code has returned above, so a restore code reaches this point only
        // when it failed its check or was used before.
        if (PlayerPrefs.GetInt(Checksum_Drip, 0) == 0)
        {
            // The cases fall into three groups: rewards gated by DateCheck, listed codes that only
            // show Old, and a few codes that act without DateCheck. A granted code is marked 1 in
            // PlayerPrefs, except in cases that skip SetInt; those codes can be entered again.
            switch (Checksum_Drip)
            {
                case "던전999는받았느냐":
                case "문틈팬클럽":
                    // DateCheck(0,0,0) matches any day, so these codes grant the first time they
                    // are entered.
                    if (DateCheck(0,0,0))
                    {
                        SoundManager.me.Congretu();
                        PlayerPrefs.SetInt(Checksum_Drip, 1);
                        MainPublisher.me.GetGold(99990000);
                        MainPublisher.me.DoubleMode = true;
                        MainPublisher.me.FiverModeStart(5, false);
                        MainPublisher.me.PopupAllClose();
                    }
                    else
                    {
                        SoundManager.me.Cancel();
                        // Old is turned off and on again so it restarts even if an earlier failure
                        // left it showing. Every failing branch below uses the same pattern.
                        Old.SetActive(false);
                        Old.SetActive(true);
                    }
                    break;
                case "힘내라카툰999":
                    // Only the year is checked, because month and day are passed as wildcards. The
                    // code grants on any day whose current year equals the argument.
                    if (DateCheck(2016, 0, 0))
                    {
                        SoundManager.me.Congretu();
                        PlayerPrefs.SetInt(Checksum_Drip, 1);
                        MainPublisher.me.GetGold(100000000);
                        MainPublisher.me.DoubleMode = true;
                        MainPublisher.me.FiverModeStart(5, false);
                        MainPublisher.me.PopupAllClose();
                    }
                    else
                    {
                        SoundManager.me.Cancel();
                        Old.SetActive(false);
                        Old.SetActive(true);
                    }
                    break;

                case "GIFTCOFFEE":
                case "COFFEEMANIA":
                case "상담완료":
                case "감사합니다고갱님":
                case "커피정도야":
                case "제가쏩니다":
                case "이정도는괜찮아요":
                case "8월의커피":
                case "카툰999추천":

                    if (DateCheck(2016, 0, 0))
                    {
                        SoundManager.me.Congretu();
                        PlayerPrefs.SetInt(Checksum_Drip, 1);
                        MainPublisher.me.PopupAllClose();
                        // The FreeFood index selects the reward popup. Each group of codes below
                        // maps to one index from 1 to 6.
                        MainPublisher.me.Popup(MainPublisher.me.FreeFood[1], true);
                    }
                    else
                    {
                        SoundManager.me.Cancel();
                        Old.SetActive(false);
                        Old.SetActive(true);
                    }

        		break;
                case "GIFTMEAL":
                case "GIFTCHINESEFOOD":
                case "THANKYOU":
                case "나는짜장면":
                case "회식의기본":
                case "8월의짜짜짜장":
                    if (DateCheck(2016, 0, 0))
                    {
                        SoundManager.me.Congretu();
                        PlayerPrefs.SetInt(Checksum_Drip, 1);
                        MainPublisher.me.PopupAllClose();
                        MainPublisher.me.Popup(MainPublisher.me.FreeFood[2], true);
                    }
                    else
                    {
                        SoundManager.me.Cancel();
                        Old.SetActive(false);
                        Old.SetActive(true);
                    }
                    break;
                case "GIFTPIZZA":
                case "UPDATEPIZZA":
                case "THANKSUPDATE":
                case "개나소나게임개발":
                case "업데이트핏자":
                case "8월엔피자8판":
                case "바빠서죄송합니다":
                    if (DateCheck(2016, 0, 0))
                    {
                        SoundManager.me.Congretu();
                        PlayerPrefs.SetInt(Checksum_Drip, 1);
                        MainPublisher.me.PopupAllClose();
                        MainPublisher.me.Popup(MainPublisher.me.FreeFood[3], true);
                    }
                    else
                    {
                        SoundManager.me.Cancel();
                        Old.SetActive(false);
                        Old.SetActive(true);
                    }
                    break;
                case "GIFTHAXEN":
                case "HAPPYHOUR":
                case "학센매니아너드독":
                case "8월엔학센이지":
                    if (DateCheck(2016, 0, 0))
                    {
                        SoundManager.me.Congretu();
                        PlayerPrefs.SetInt(Checksum_Drip, 1);
                        MainPublisher.me.PopupAllClose();
                        MainPublisher.me.Popup(MainPublisher.me.FreeFood[4], true);
                    }
                    else
                    {
                        SoundManager.me.Cancel();
                        Old.SetActive(false);
                        Old.SetActive(true);
                    }
                    break;
                case "ILIKESUSHI":
                case "아트덕의회사랑":
                case "8월은피서철":
                    if (DateCheck(2016, 0, 0))
                    {
                        SoundManager.me.Congretu();
                        PlayerPrefs.SetInt(Checksum_Drip, 1);
                        MainPublisher.me.PopupAllClose();
                        MainPublisher.me.Popup(MainPublisher.me.FreeFood[5], true);
                    }
                    else
                    {
                        SoundManager.me.Cancel();
                        Old.SetActive(false);
                        Old.SetActive(true);
                    }
                    break;
                case "GIFTBEEF":
                case "BESTFOOD":
                case "BEEFBEEF":
                case "고기먹기좋은8월":
                case "맛있는소고기":
                case "글로벌출시축하":
                case "소고기는진리":
                case "유저님힘내세요":
                case "믿고하는문틈":
                case "인디개발사문틈":
                case "데브카우의살점":
                case "얼룩소는원래흰색이다":
                case "드디어클라우드저장":
                    if (DateCheck(2016, 0, 0))
                    {
                        SoundManager.me.Congretu();
                        PlayerPrefs.SetInt(Checksum_Drip, 1);
                        MainPublisher.me.PopupAllClose();
                        MainPublisher.me.Popup(MainPublisher.me.FreeFood[6], true);
                    }
                    else
                    {
                        SoundManager.me.Cancel();
                        Old.SetActive(false);
                        Old.SetActive(true);
                    }
                    break;
                case "PACKAGAIN":
                    // There is no DateCheck and no PopupAllClose here. The package popup opens on
                    // first use on any day.
                    SoundManager.me.Congretu();
                    PlayerPrefs.SetInt(Checksum_Drip, 1);
                    MainPublisher.me.Popup(MainPublisher.me.Package_Popup, true);
                    break;
                case "천체망원경좀내놔":
                    if (DateCheck(2016, 0, 0))
                    {
                        SoundManager.me.Congretu();
                        PlayerPrefs.SetInt(Checksum_Drip, 1);
                        // Both counts rise, so the new item is owned and also free to place.
                        // TextUpdate(5) refreshes the interior list, and Save_Furniture_count
                        // stores index 18.
                        MainPublisher.me.Furniture_Have_Quantoty[18]++;
                        MainPublisher.me.Furniture_Possible_Quantoty[18]++;
                        Interior_Item_Category.me.TextUpdate(5);
                        GaCaData.Save_Furniture_count(18, true);
                        // Grants achievement 43 when exactly one of furniture index 18 is owned.
                        if (MainPublisher.me.Furniture_Have_Quantoty[18] == 1)
                        {
                            MainPublisher.me.AM.Arch_Get(43);
                        }
                        MainPublisher.me.PopupAllClose();
                    }
                    else
                    {
                        SoundManager.me.Cancel();
                        Old.SetActive(false);
                        Old.SetActive(true);
                    }
                    break;
                case "중고장터소환":
                if (DateCheck(0, 0, 0))
                {
                    SoundManager.me.Congretu();
                    PlayerPrefs.SetInt(Checksum_Drip, 1);
                    MainPublisher.me.PopupAllClose();
                    // This code calls Sale instead of granting currency. DateCheck(0,0,0) lets it
                    // grant on any day.
                    MainPublisher.me.Sale();
                }
                else
                {
                    SoundManager.me.Cancel();
                    Old.SetActive(false);
                    Old.SetActive(true);
                }
        		break;
                case "도화지는원래미남이었다":
                    if (DateCheck(2016, 0, 0))
                    {
                        SoundManager.me.Congretu();
                        PlayerPrefs.SetInt(Checksum_Drip, 1);
                        MainPublisher.me.GetCrystal(100);
                        MainPublisher.me.PopupAllClose();
                        MainPublisher.me.DoubleMode = true;
                        MainPublisher.me.FiverModeStart(10, false);
                    }
                    else
                    {
                        SoundManager.me.Cancel();
                        Old.SetActive(false);
                        Old.SetActive(true);
                    }
                    break;
                case "싸구려커피":
                case "자스커피":
                case "수타벅수커피":
                case "커피뷘커피":
                case "폴바쉣커피":
                case "아메리카노VS라떼":
                case "역시프라푸치노":
                case "코피조심":
                case "6월의커피":
                case "짜라짜라짜짜짜":
                case "탕수육VS깐풍기":
                case "단무지VS짜사이":
                case "북경오리VS북경반점":
                case "피자내놔":
                case "6월의피자":
                case "마음쫙피자":
                case "고대기로머리피자":
                case "학센내놔":
                case "힘내세요!":
                case "더이상의버그는네이버":
                case "회는역시우럭":
                case "날로먹는회":
                case "회는역시동해안":
                case "초밥장인토나리":
                case "간장이나초장이냐":
                case "게장은왜없니":
                case "하하하하한우":
                case "소처럼일하고소고기먹기":
                case "해운대암소갈비":
                case "소고기는사리원":
                case "내가젖소":
                case "누렁소VS검은소":
                case "육우VS한우":
                case "장관상탄카툰999":
                case "콘진원은사랑입니다":
                case "복잡할땐짬짜면":
                case "광어반우럭반":
                case "후원자님감사합니다":
                case "개발자의나무위키":
                case "테스터님감사합니다":
                case "한우일까학센일까":
                case "학센일까한우일까":
                case "최고의템학센":
                case "도미노VS파파존스":
                case "돗자리피자":
                case "짜장VS짬뽕":
                case "커피는아이스":
                case "커피브레이크":
                case "따스한아이스아메리카노":
                case "갸라멜마키아토":
                case "커피는역시테라로사":
                case "드립엔역시커피지":
                case "짜증날땐짜장면":
                case "일요일엔짜장면":
                case "짜증내지말고짜장면":
                case "신속배달은짜장면":
                case "짬뽕보단짜장면":
                case "업데이트보상피자":
                case "피자는역시1인1판":
                case "옥토버페스트가고싶다":
                case "회식은역시회지":
                case "낼름낼름회한접시":
                case "회야말로회식":
                case "사시미보단회":
                case "육회는회회회회회회":
                case "회식의끝판왕한우":
                case "내사랑한우":
                case "한우먹고뿅갔음":
                case "소고기사묵겠지":
                case "쌍붓모드완전강화":
                case "아주그냥막그냥1억원씩막그냥":
                case "리뷰넘나감사한것":
                case "세명만추천하자":
                case "초미녀디자이너":
                case "30%확보!":
                case "아주그냥막그냥30%":
                case "자산30%증가지말입니다":
                case "3명추천하고30%":
                case "30만명돌파기원30%":
                case "세계정복하고만다":
                case "카툰999백만기원":
                case "중고장터소환1":
                case "던전999꿀잼":
                case "문틈게임완전대박":
                case "해외여행실패보상":
                case "한우먹고힘내보세":
                case "유니티는사랑입니다":
                case "배우뺨때리는꽃미남개발자":
                case "미남작가원사운드!":
                case "농구의신워니!":
                case "엉덩국님만기전역축하":
                case "중년기사김봉식영원하라!":
                case "딩고프렌즈넘나귀여운것!":
                case "두둠치가아니라도톰치입니다!":
                case "두뇌웹툰최강자마사토끼!":
                case "피해의식의미남보컬크로커다일!":
                case "소소한하루넘나달달한것!":
                case "버프스튜디오짱짱맨!":
                case "간지아티스트우쿤!":
                case "냥냐라냥냥냥냥!":
                case "쿠아아앙빅베어좀받아!":
                case "던전에왜왔니도꿀잼이라고!":
                case "스타2스승현세형!":
                case "웹툰비지니스는워니프레임!":
                case "일해라원사운드!":
                case "비운의상급생선배!":
                case "앙큼토끼바닐라!":
                case "대세펭귄은이제주디!":
                case "조만간코인공주가습격한다!":
                case "세계정복은오유인과함께":
                case "세계정복빼고다잘하는루리인!":
                case "인디개발은인디라와함께":
                case "거물커뮤니티스마게":
                    // Every label in this block only shows Old and never marks the code used, so
                    // entering it again gives the same result.
                    SoundManager.me.Cancel();
                    Old.SetActive(false);
                    Old.SetActive(true);
                    break;

                case "회복":
                    // No PlayerPrefs flag is set, so this code can be entered again, and each
                    // entry calls Resetting.
                    SoundManager.me.Congretu();
                    MainPublisher.me.Resetting();
                    MainPublisher.me.PopupAllClose();
                    break;
                case "나만알자12341231356":
                    SoundManager.me.Congretu();
                    // The m suffix makes this a decimal literal. The value has 27 digits, which is
                    // beyond the range of long.
                    MainPublisher.me.GetGold(999999999999999999999990000m);
                    MainPublisher.me.PopupAllClose();
                    break;
                case "크리스탈제로":
                    SoundManager.me.Congretu();
                    // Passes the negative of the current Crystal value to GetCrystal. No used flag
                    // is set, so this code can be repeated.
                    MainPublisher.me.GetCrystal(-MainPublisher.me.Crystal);
                    MainPublisher.me.PopupAllClose();
                    break;
                case "좋아요회복만만":
                    SoundManager.me.Congretu();
                    PlayerPrefs.SetInt(Checksum_Drip, 1);
                    // Honor is set to 0 before GetHonor is called, so the grant starts from a
                    // cleared value.
                    MainPublisher.me.Honor = 0;
                    MainPublisher.me.GetHonor(10000, true);
                    MainPublisher.me.PopupAllClose();
                    MainPublisher.me.DoubleMode = true;
                    MainPublisher.me.FiverModeStart(30, false);
                    break;
                case "좋아요오만으루":
                    SoundManager.me.Congretu();
                    PlayerPrefs.SetInt(Checksum_Drip, 1);
                    MainPublisher.me.Honor = 0;
                    MainPublisher.me.GetHonor(50000, true);
                    MainPublisher.me.PopupAllClose();
                    MainPublisher.me.DoubleMode = true;
                    MainPublisher.me.FiverModeStart(30, false);
                   break;
                
           
                default:
                    // Unknown text restarts Nojam the same way failing branches restart Old.
                    SoundManager.me.Cancel();
                    Nojam.SetActive(false);
                    Nojam.SetActive(true);
                    break;
            }
        }
        else
        {
            // Any code whose PlayerPrefs flag is nonzero ends here, whether it came through the
            // restore path or the table.
            SoundManager.me.Cancel();
            AlreadyUsed.SetActive(false);
            AlreadyUsed.SetActive(true);
        }
    }

    /// <summary>
    /// Treats 0 in any argument as a wildcard and compares the other arguments with the local
    /// DateTime.Now. Example: (0,0,0) is always true; (Y,0,0) is true only while the current year
    /// is Y; a nonzero Month or Day must match exactly.
    /// </summary>
    public bool DateCheck(int Year, int Month, int Day)
    {
        if (Year == 0 || Year == System.DateTime.Now.Year)
        {
            if (Month == 0 || Month == System.DateTime.Now.Month)
            {
                if (Day == 0 || System.DateTime.Now.Day == Day)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Builds the expected restore code for each CrystalGetValue entry from the local year, month
    /// and day, the constant k, MainPublisher.me.Person_Count and the entry itself. It accepts the
    /// entered number if it equals any of them, and the first match sets RestoreNumber to that
    /// index.
    /// </summary>
    public bool CodeCheck(string Code)
    {
        int ys = System.DateTime.Now.Year;
        int ms = System.DateTime.Now.Month;
        int ds = System.DateTime.Now.Day;
        int k = 137;
        RestoreNumber = 0;

        int enteredCode;
        // Parses Checksum_Drip, which ChdeCheck has already set to the same text it passes as
        // Code. Leading zeros parse away, so "00517" compares as 517. Non-numeric text, or a
        // number outside int range, returns false.
        if (!int.TryParse(Checksum_Drip, out enteredCode))
        {
            return false;
        }

        for (int i = 0; i < GaCaData.CrystalGetValue.Length; i++)
        {
            // The expected value depends on today's date and on Person_Count, so a code matches
            // only on that day and with the same Person_Count. Entries with equal CrystalGetValue
            // values give equal expected codes, so the lower index wins.
            if (enteredCode == ys * (ys + ms) + ys * ds + ds * GaCaData.CrystalGetValue[i] + ms + ds + k * ds * ms + k * ms * GaCaData.CrystalGetValue[i] + (48 - MainPublisher.me.Person_Count) * ms * ds + MainPublisher.me.Person_Count * GaCaData.CrystalGetValue[i])
            {
                RestoreNumber = i;
                return true;
            }
            else
            {
                Debug.Log("안맞음.");
            }
        }

        return false;
    }

    public void TutoFin()
    {
        // One-time reward: the flag is set before the gold is granted, and once it is 1 a later
        // call does nothing.
        if (PlayerPrefs.GetInt("TutoTutoFin",0) == 0)
        {
            SoundManager.me.Congretu();
            PlayerPrefs.SetInt("TutoTutoFin", 1);
            MainPublisher.me.GetGold(9990000);
            MainPublisher.me.PopupAllClose();
        }
    }

    /// <summary>
    /// Shows either the login button or the save button, depending on the connection state when the
    /// window opens.
    /// </summary>
    public void OpenSave()
    {
        if (SA_Singleton<UM_GameServiceManager>.instance.ConnectionSate != UM_ConnectionState.CONNECTED)
        {
            Login_forSave_Btn.SetActive(true);
            Save_Btn.SetActive(false);
        }
        else
        {
            Login_forSave_Btn.SetActive(false);
            Save_Btn.SetActive(true);
        }

        MainPublisher.me.Popup(Save_Window,true);
    }

    public void OpenLoad()
    {
        if (SA_Singleton<UM_GameServiceManager>.instance.ConnectionSate != UM_ConnectionState.CONNECTED)
        {
            Login_forLoad_Btn.SetActive(true);
            Load_Btn.SetActive(false);
        }
        else
        {
            Login_forLoad_Btn.SetActive(false);
            Load_Btn.SetActive(true);
        }
        // Hides No_Data so an earlier empty-load message is not shown when the window reopens.
        No_Data.SetActive(false);
        MainPublisher.me.Popup(Load_Window, true);
    }

    public void CloudSave()
    {
        // Waiting is restarted before the platform check. On platforms other than Android and
        // iPhone, nothing else is called.
        Waiting.SetActive(false);
        Waiting.SetActive(true);
        if (Application.platform == RuntimePlatform.Android)
        {
            GoogleSavedGames.Instance.Data_Merge();

        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GameCenterSave.Instance.Data_Merge();
        }
    }

    public void CloudLoad()
    {
        // Uses the same platform split as CloudSave, but calls each class's merged load instead.
        Waiting.SetActive(false);
        Waiting.SetActive(true);
        if (Application.platform == RuntimePlatform.Android)
        {
            GoogleSavedGames.Instance.Merged_Data_Load();
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            GameCenterSave.Instance.Merged_Data_Load();
        }
    }

    public void Close()
    {
        // Closes through MainPublisher.Popup with no target instead of deactivating this
        // GameObject directly.
        MainPublisher.me.Popup(null, false);
    }

    public void Init()
    {
        // Connect is requested first, then the state is read again. If it is not CONNECTED at that
        // point, both login buttons are shown instead of Load and Save.
        if (SA_Singleton<UM_GameServiceManager>.instance.ConnectionSate != UM_ConnectionState.CONNECTED)
        {
            SA_Singleton<UM_GameServiceManager>.Instance.Connect();
        }

        if (SA_Singleton<UM_GameServiceManager>.instance.ConnectionSate != UM_ConnectionState.CONNECTED)
        {
            Login_forLoad_Btn.SetActive(true);
            Login_forSave_Btn.SetActive(true);
            Load_Btn.SetActive(false);
            Save_Btn.SetActive(false);
        }
        else
        {
            Login_forLoad_Btn.SetActive(false);
            Login_forSave_Btn.SetActive(false);
            Load_Btn.SetActive(true);
            Save_Btn.SetActive(true);
        }
    }

    public void Ftech()
    {
         // Calls GameCenterSave whatever the current platform.
         GameCenterSave.Instance.Fetch();
    }

}
