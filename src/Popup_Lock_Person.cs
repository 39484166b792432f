/*
 * Shows a locked cartoonist's details from a Cartoonist record and CartoonistDB, and offers one of
 * two unlock paths. Info_Setting hides every unlock control first. It then shows one of three
 * things: a notice naming the needed predecessor, a crystal unlock with its honor requirement, or
 * the free unlock when the record is Possible. It stores Selected_Number and NeedCrystal, which
 * UnlockByCrystal and Unlock read, so it must run before either button handler. Both handlers
 * first require a free place and an unlocked predecessor.
 */
using UnityEngine;

public class Popup_Lock_Person : MonoBehaviour {
	public UISprite MainImage;
	public UILabel label_Name;
	public UILabel label_GetValue;//이니셜 가치
	public UILabel label_NeedTime;//이니셜 시간
	public UILabel label_Comic_Type;//만화종류
	public UILabel label_needhonor;

    public UILabel label_needPlayer;

	public UILabel label_Intro;//설명문
	public UILabel UnlockCrystal;

	public GameObject unlcok_Btn;
	public GameObject unlcok_Btn_Crystal;
	public GameObject Btn_Next;
	public int Selected_Number;
	
	public decimal NeedCrystal;
	public decimal NeedHonor;
	public float Event_time;
	
	
	public void Info_Setting(Cartoonist cartoonist) {


        // All of these start hidden so that only the controls chosen by the branches below end up
        // visible, whatever the last cartoonist shown left on.
        label_needhonor.gameObject.SetActive(false);
        label_needPlayer.gameObject.SetActive(false);
        unlcok_Btn_Crystal.SetActive(false);

        unlcok_Btn.SetActive(false);

        Selected_Number = cartoonist.Cartoonist_Number;
		label_Name.text = Localization.Get (string.Format("Cartoonist_name_{0:000}",Selected_Number));
		MainImage.spriteName = string.Format ("Cartoonist_{0:000}",Selected_Number);
		label_GetValue.text = GaCaData.GToS(cartoonist.Get_value, 9);
		label_NeedTime.text = string.Format("{0}",CartoonistDB.cartoonistDB[Selected_Number].NeedTime) + Localization.Get("Sec");		
		label_Comic_Type.text = Localization.Get(CartoonistDB.cartoonistDB[cartoonist.Cartoonist_Number].Comics_T.ToString());

		label_Intro.text = Localization.Get(string.Format("Cartoonist_Intro_{0:000}",Selected_Number));
		NeedCrystal = CartoonistDB.cartoonistDB[cartoonist.Cartoonist_Number].Unlock_Crystal;
		NeedHonor = GaCaData.Cartoonist_Need_honor[cartoonist.Cartoonist_Number];
		
		//혹시 저장 문제로 해금되지않아도 활성화된 인물이 있을수도 있으니..
		if (MainPublisher.me.cartoonists [cartoonist.Cartoonist_Number - 1].Level > 0) {
			// Unlock_Before is forced true when the entry one index below the cartoonist's number
			// in MainPublisher.me.cartoonists has a Level above zero, whatever value was saved.
			cartoonist.Unlock_Before = true;
		}

		if (!cartoonist.Unlock_Before) {
			//전 시나리오가 클리어되지않아서 아직 잠김인 상태.
            
            
            if(GaCaData.Language < 2)
            {
                Debug.Log("한국어나 일본어");
                // Korean and Japanese (Language below 2, as set by SystemLanguageSelector) put the
                // preceding cartoonist's colored name first. For Selected_Number 5 the name key is
                // "Cartoonist_name_004".
                label_needPlayer.text = string.Format("[ffde43]{0}[-]{1}", Localization.Get(string.Format("Cartoonist_name_{0:000}", Selected_Number - 1)), Localization.Get("NeedPerson"));
            }
            else
            {
                Debug.Log("영어");
                // Other languages put the NeedPerson text first and append " before" after the
                // colored name.
                label_needPlayer.text = string.Format("{0}[ffde43]{1}[-] before", Localization.Get("NeedPerson") ,Localization.Get(string.Format("Cartoonist_name_{0:000}", Selected_Number - 1)));
            }


            label_needPlayer.gameObject.SetActive(true);
            Btn_Next.SetActive(true);

		}  else {
			//현재 잠김상태라 해금가능.
			label_needhonor.text = string.Format(Localization.Get("ifJoinGold") + GaCaData.HonorToString(NeedHonor, 15) + Localization.Get("Need"));
			label_needhonor.gameObject.SetActive(true);
			UnlockCrystal.text = string.Format (string.Format("{0:N0}",NeedCrystal));
			unlcok_Btn_Crystal.SetActive(true);
			
			// Possible swaps the crystal offer for the free Unlock button, and also hides the
			// honor requirement and Next.
			if(cartoonist.Possible){
				label_needhonor.gameObject.SetActive(false);
				unlcok_Btn_Crystal.SetActive(false);//크리스탈 해금
				unlcok_Btn.SetActive(true);//보통 해금
				Btn_Next.SetActive(false);
				
			} else {
				Btn_Next.SetActive(true);
			}
		}

        Event_time = 10;
	}
	
	/// <summary>
	/// With no free place it opens the place-needed popup, and without the predecessor it re-shows
	/// the person-needed popup. Otherwise it pays NeedCrystal and starts the cartoonist's first
	/// event, or calls NameOpen when there is none.
	/// </summary>
	public void UnlockByCrystal(){
		if (MainPublisher.me.Possible_Place <= 0) {
			MainPublisher.me.Open_PlaceNeed();
		} else {
			//잠금 해제가 가능한 상태.
			if(!MainPublisher.me.cartoonists[Selected_Number].Unlock_Before) {
				//전 인물을 해금하지 않음.
				MainPublisher.me.popup_PersonNeed.SetActive(false);
				// Turning the popup off and then on restarts it even when it is already open.
				MainPublisher.me.popup_PersonNeed.SetActive(true);
			} else {
				// The balance must exceed the cost by at least one: with NeedCrystal 50, a balance
				// of 50 opens the crystal shop and 51 unlocks.
				if(MainPublisher.me.Crystal >= NeedCrystal + 1) {
					//여기서 인물 해금 연출구간.
					//수치 및 메인화면 값 조정.
					MainPublisher.me.GetCrystal(-NeedCrystal);
					MainPublisher.me.Close_PersonInfo();
					//최초 등장 이벤트.
					if(TalkingWindow.me.Cartoonist_Events_A[Selected_Number] != null ) {
						MainPublisher.me.GS = GameState.Pause;
						// The scenario number is set before EventStart, as Selected_Number + 100,
						// e.g. 105 for cartoonist 5.
						TalkingWindow.me.Cartoonist_Events_A[Selected_Number].Scenario_Number = Selected_Number + 100;
						TalkingWindow.me.Cartoonist_Events_A[Selected_Number].EventStart();
					} else {
						//이벤트 없으면 바로 이름 변경.
						MainPublisher.me.NameOpen();
					}
				} else {
					Debug.Log("크리스탈 잠금.");
					MainPublisher.me.Open_CrystalBuy_Window();
				}
			}
		}
	}
	/// <summary>
	/// Runs the same place and predecessor checks as UnlockByCrystal, but charges nothing and goes
	/// straight to NameOpen.
	/// </summary>
	public void Unlock(){
		if (MainPublisher.me.Possible_Place <= 0) {
			MainPublisher.me.Open_PlaceNeed();
		} else {
			if(!MainPublisher.me.cartoonists[Selected_Number].Unlock_Before) {
				MainPublisher.me.popup_PersonNeed.SetActive(false);
				MainPublisher.me.popup_PersonNeed.SetActive(true);
			} else {
				//잠금 해제가 가능한 상태.
				MainPublisher.me.Close_PersonInfo();
				MainPublisher.me.NameOpen();
			}
		}
	}
}
