/*
 * Shows the detail popup for one action, starts it and applies its result. ActionEvent.Buy calls
 * EventSetting, which sets the price and the Event_Number that the later calls rely on.
 * ActionStart plays a video ad for slots below 4 and charges gold for the others; it saves the
 * cooldown and then calls Working. Working draws Rank and Percentage and starts the Waiting
 * coroutine, which fills the graph up to Percentage and then shows the end button. RealWorking
 * counts the use, saves it, refreshes the slot's ActionEvent, closes the popup and passes Rank to
 * the result window.
 */
using UnityEngine;
using System.Collections;

public class ActionPopup : MonoBehaviour
{
	// 수집
	public int Event_Number;
	public UISprite Event_Img;
	public UILabel Event_Title;
	public UILabel Event_scripts;
	
	// 버튼
	public UILabel Button_label;
	public GameObject AD;
	public UILabel Price_label;

	public EventResultWindow resultWindow;

	public GameObject StartButton;
	public GameObject Wait;

	public GameObject need_honor;
	public GameObject need_gold;
	public GameObject need_AD;



	public int Event_time;

	float A;

	public bool Pause = false;

	decimal price;

    // 수집액션 세팅
    public ActionEvent[] actionEvent;

	int T;

	public UISlider Graph;
	public int Rank;
	public int Percentage;
	public UILabel Message;
	public UILabel Message_back;
	public UILabel Per_label;

	public GameObject ReadyGroup;
	public GameObject ActiveGroup;

	public GameObject Flash;
	public GameObject End_Btn;

	/// <summary>
	/// Uses the same doubling formula as ActionEvent.OnEnable. A price of zero shows the ad marker
	/// instead of a price label.
	/// </summary>
	public void EventSetting(int Number, bool delay_possible, bool honor_possible, bool gold_possible, bool AD_Possible)
	{
		ReadyGroup.SetActive(true);
		ActiveGroup.SetActive(false);

		SoundManager.me.ActionOpen(Number);

		// The name is cleared, so the description on the Event_scripts line starts with no
		// cartoonist name.
		MainPublisher.me.Event_Item_Name = string.Empty;
        
		// 가격 공식으로 바로 뿌리기.
		price = GaCaData.Action_Price[Number];

		for (int i = 0; i < MainPublisher.me.Action_Count[Number]; i++)
		{
			price *= 2;
			if (price > 9999000000000000000000000000m)
			{
				price = 9999000000000000000000000000m;
				break;
			}
		}

		price *= MainPublisher.me.Action_Discount;

		if (price == 0)
		{
			Price_label.gameObject.SetActive(false);
			AD.SetActive(true);
		}
		else
		{
			AD.SetActive(false);
			Price_label.gameObject.SetActive(true);
			Price_label.text = GaCaData.GToS(price, 20);
		}

		Event_Number = Number;

		Event_Img.spriteName = string.Format("Action_img_{0:000}", Event_Number);
		Event_Title.text = Localization.Get(string.Format("Action_name_{0:000}", Event_Number));
		Event_scripts.text = MainPublisher.me.Event_Item_Name + Localization.Get(string.Format("Action_word_b_{0:000}", Event_Number));
        Button_label.text = Localization.Get(string.Format("Action_Answer_b_{0:000}", Event_Number));

        Wait.SetActive(false);
		need_honor.SetActive(false);
		need_gold.SetActive(false);
		need_AD.SetActive(false);

		if (delay_possible && honor_possible && gold_possible && AD_Possible)
		{
			StartButton.SetActive(true);
		}
		else
		{
			StartButton.SetActive(false);
			Wait.SetActive(true);

			// Only the first missing requirement is shown, checked in this order: ad, then honor,
			// then gold. When only the cooldown fails, just Wait is visible.
			if(AD_Possible == false)
			{
				need_AD.SetActive(true);
			}
			else if (honor_possible == false)
			{			
				need_honor.SetActive(true);
			}
			else if (gold_possible == false)
			{
				need_gold.SetActive(true);
			}
			
		}
	}

	public void ActionStart()
	{
		SoundManager.me.Pop();

        // Working and Save are called right after the ad call returns.
        if (Event_Number < 4)
        {
            if(Event_Number == 2)
            {
                VideoAD.me.ShowAD_Applovin();
            }else{
                VideoAD.me.ShowAD();
            }            
            
            Working();
            AD_timer.Save(1, Event_Number);

            GaCaData.Award_Possible[Event_Number] = false;
        }
        else
        {
            // Gold is checked again here against this popup's own price. If there isn't enough,
            // the gold-need window opens and nothing is spent.
            if (MainPublisher.me.Gold >= price)
            {
                AD_timer.Save(1, Event_Number);
                GaCaData.Award_Possible[Event_Number] = false;

                MainPublisher.me.GoldSpend(price);
                Working();
            }
            else
            {
                MainPublisher.me.Open_GoldNeed();
            }
        }
	}

	public void Close()
	{
		SoundManager.me.Pop();
		MainPublisher.me.GS = GameState.Play;

		MainPublisher.me.Popup(gameObject, false);
	}


	public void Working()
	{
		Flash.SetActive(false);
		End_Btn.SetActive(false);

		Graph.value = 0;

		MainPublisher.me.ActionWaiting = true;
		ReadyGroup.SetActive(false);
		ActiveGroup.SetActive(true);

		MainPublisher.me.Event_Item_Name = string.Empty;

		switch (Event_Number)
		{
			// 가까운 애독자
			case 1:
			// 큰상만 만화그리기
			case 2:
			// 그림만 만화그리기
			case 3:
				// The integer Random.Range excludes its upper bound, so Rank is 1 to 3. Rank 1
				// gives 80 to 89 and Rank 3 gives 40 to 49.
				Rank = Random.Range(1, 4);
				Percentage = (4 - Rank) * 40 + Random.Range(0, 10);
				if (Percentage > 100) { Percentage = 100; }
                break;
			
			// 색칠하기
			case 4:
				MainPublisher.me.Event_Item_Number = Random.Range(0, MainPublisher.me.Person_Count);
				MainPublisher.me.Event_Item_Name = "[ffde43]" + Localization.Get(string.Format("Cartoonist_name_{0:000}", MainPublisher.me.Event_Item_Number)) + "[-]";

                // Rank runs from 1 to 5 with no random bonus: Rank 1 gives 100 and Rank 5 gives
                // 20.
                Rank = Random.Range(1, 6);
				Percentage = (6 - Rank) * 20;
				if (Percentage > 100) { Percentage = 100; }
				break;
		
			//구독대란에 대비하여 기간 한정 이벤트
			case 5:
				Rank = Random.Range(1, 6);
				// Rank 1 gives 100 to 109, which the clamp brings down to 100.
				Percentage = (6 - Rank) * 20 + Random.Range(0, 10);
				if (Percentage > 100) { Percentage = 100; }


				break;
			// 공모전 출품
			case 6:
				MainPublisher.me.Event_Item_Number = Random.Range(0, MainPublisher.me.Person_Count);
				MainPublisher.me.Event_Item_Name = "[ffde43]" + Localization.Get(string.Format("Cartoonist_name_{0:000}", MainPublisher.me.Event_Item_Number)) + "[-]";
				Debug.Log("사실은 이거 생략하고 대회가야함.");
				Rank = Random.Range(1, 5);
				// Rank runs from 1 to 4. Rank 1 gives 120 or more, clamped to 100, and Rank 4
				// gives 30 to 39.
				Percentage = (5 - Rank) * 30 + Random.Range(0, 10);
				if (Percentage > 100) { Percentage = 100; }



				break;
			// 인터뷰
			case 7:
				MainPublisher.me.Event_Item_Number = Random.Range(0, MainPublisher.me.Person_Count);
				MainPublisher.me.Event_Item_Name = "[ffde43]" + Localization.Get(string.Format("Cartoonist_name_{0:000}", MainPublisher.me.Event_Item_Number)) + "[-]" + Localization.Get("S") + "[ffde43]" + MainPublisher.me.cartoonists[MainPublisher.me.Event_Item_Number].toon_name + "[-]";
				Rank = Random.Range(1, 6);
				Percentage = (6 - Rank) * 20 + Random.Range(0, 10);
				if (Percentage > 100) { Percentage = 100; }


				break;
			//편집장 포섭하기
			case 8:
				MainPublisher.me.Event_Item_Number = Random.Range(0, MainPublisher.me.Person_Count);
				MainPublisher.me.Event_Item_Name = "[ffde43]" + Localization.Get(string.Format("Cartoonist_name_{0:000}", MainPublisher.me.Event_Item_Number)) + "[-]" + Localization.Get("S") + "[ffde43]" + MainPublisher.me.cartoonists[MainPublisher.me.Event_Item_Number].toon_name + "[-]";
				Rank = Random.Range(1, 6);
				Percentage = (6 - Rank) * 20 + Random.Range(0, 10);
				if (Percentage > 100) { Percentage = 100; }
				break;
		}
				
		Message.text = MainPublisher.me.Event_Item_Name + Localization.Get(string.Format("Action_{0:000}_ing_000", Event_Number));
		Message_back.text = Localization.Get(string.Format("Action_{0:000}_back_000", Event_Number));

		// The index is offset by 21, so event 5 passes 26.
		MainPublisher.me.AM.Arch_Get(21 + Event_Number);

		StartCoroutine("Waiting");
	}

	public IEnumerator Waiting()
	{
		// Each step adds 0.01 to the graph, so it stops at Percentage / 100. The pause after step
		// i is i milliseconds, so 100 steps take about 4.95 seconds.
		for (int i = 0; i < Percentage; i++)
		{
			SoundManager.me.GetCoin();

			Graph.value += 0.01f;
			Per_label.text = string.Format("{0}%", i + 1);
			yield return new WaitForSeconds(i * 0.001f);
		}

		// A value over 70 plays the success sound; 70 or less plays the fail sound.
		if (Percentage > 70)
		{
			SoundManager.me.Congretu();
		}
		else
		{
			SoundManager.me.Fail();
		}
		Flash.SetActive(true);

		yield return new WaitForSeconds(0.01f);
		End_Btn.SetActive(true);
	}

	//실제 이벤트 작동
	public void RealWorking()
	{
		MainPublisher.me.ActionWaiting = false;

		// The use count goes up and is clamped to 100, then saved as text under a key padded to
		// three digits, such as "Action_Count_005".
		MainPublisher.me.Action_Count[Event_Number]++;

		if (MainPublisher.me.Action_Count[Event_Number] > 100)
		{
			MainPublisher.me.Action_Count[Event_Number] = 100;
		}

		PlayerPrefs.SetString(string.Format("Action_Count_{0:000}", Event_Number), MainPublisher.me.Action_Count[Event_Number].ToString());

		// Turning the button off and on runs its OnEnable, which shows the doubled price and the
		// new cooldown.
		actionEvent[Event_Number].gameObject.SetActive(false);
		actionEvent[Event_Number].gameObject.SetActive(true);

		Close();

		// Close runs first, so the result window opens after the popup is hidden, using the Rank
		// drawn in Working.
		resultWindow.Action_result_Setting(Event_Number, Rank);
	}
}
