/*
 * Runs one action button through three steps. Start sets its icon and texts, and for slots from 4
 * up it shows a gold price. OnEnable works out the price again, unlocks or locks the button by
 * honor, then calls AD_Timer and Possible_Check. Possible_Check combines four gates (cooldown,
 * video ad, honor, gold) into the ready state and keeps QuestManager's count for the slot in step.
 * Update repeats that check about once a second while any gate is closed. Buy sends slot 0 to the
 * food window and any other slot to ActionPopup, passing along the gate flags.
 */
using UnityEngine;

public class ActionEvent : MonoBehaviour
{
	public int Item_Number;
	public UILabel label_Price;
	public UILabel label_AD;
	public UILabel label_time;
	public UISlider time_bar;
	public GameObject Possible;
	public GameObject LockBG;
	public GameObject RealLock;
	public UILabel name;
	public UILabel word;
	public bool Honor_Possible = false;
	public bool Gold_Possible = false;
	public bool AD_Possible = true;



	public decimal price;
	public decimal need_honor;

	public GameObject Flash;
	public UISprite mai_image;

	public int sec;

	private const float LimitTime = 1f;
	public float _elapsedTime = LimitTime;

	public void Start()
	{
		// The "000" format pads the slot number, so slot 5 gives "Action_icon_005".
		mai_image.spriteName = string.Format("Action_icon_{0:000}", Item_Number);

		name.text = Localization.Get(string.Format("Action_name_{0:000}", Item_Number));
		word.text = Localization.Get(string.Format("Action_word_a_{0:000}", Item_Number));

		need_honor = GaCaData.Action_need_honor[Item_Number];

		// Slot 0 is always shown as possible, with no price and no timer bar; Possible_Check skips
		// it.
		if (Item_Number == 0)
		{
			label_AD.text = Localization.Get(string.Format("Show_Menu"));
			label_AD.gameObject.SetActive(true);
			label_Price.gameObject.SetActive(false);
			Possible.SetActive(true);

			time_bar.gameObject.SetActive(false);
		}
		else if (Item_Number < 4)
		{
			// Slots 1 to 3 are ad slots, so they show an answer label instead of a gold price.
			label_AD.text = Localization.Get(string.Format("Action_Answer_b_{0:000}", Item_Number));
			label_AD.gameObject.SetActive(true);
			label_Price.gameObject.SetActive(false);
		}
		else
		{
			label_AD.gameObject.SetActive(false);

			//가격 공식 만들기
			price = GaCaData.Action_Price[Item_Number];

			// The price doubles once per past use. The cap sits far below decimal's maximum, so
			// doubling a capped value can't overflow. Example: a base of 100 after 3 uses becomes
			// 800, which is then multiplied by Action_Discount.
			for (int i = 0; i < MainPublisher.me.Action_Count[Item_Number] && i < 100; i++)
			{
				price *= 2;
				if (price > 9999000000000000000000000000m)
				{
					price = 9999000000000000000000000000m;
					break;
				}
			}

			price *= MainPublisher.me.Action_Discount;

			label_Price.text = GaCaData.GToS(price, 8);
		}
	}

	/// <summary>
	/// OnEnable recomputes the price without the 100-iteration bound. Action_Count is clamped to
	/// 100 when it is saved.
	/// </summary>
	public void OnEnable()
	{
		need_honor = GaCaData.Action_need_honor[Item_Number];

		//가격 공식 만들기
		price = GaCaData.Action_Price[Item_Number];

		for (int i = 0; i < MainPublisher.me.Action_Count[Item_Number]; i++)
		{
			price *= 2;
			if (price > 9999000000000000000000000000m)
			{
				price = 9999000000000000000000000000m;
				break;
			}
		}

		price *= MainPublisher.me.Action_Discount;
		label_Price.text = GaCaData.GToS(price, 8);



		// The lock is lifted only on the change from false, so the word text is rewritten once
		// rather than on every enable.
		if (MainPublisher.me.Honor >= need_honor)
		{
			if (Honor_Possible == false)
			{
				Honor_Possible = true;
				word.text = Localization.Get(string.Format("Action_word_a_{0:000}", Item_Number));

				RealLock.SetActive(false);
			}
		}
		else
		{
			Honor_Possible = false;

			// The two branches differ only in word order: the first puts the honor amount after
			// the "Honoris" text, the second puts it before.
			if (GaCaData.Language < 2)
			{
				word.text = string.Format("{0}\n{1} {2:N0} {3}", Localization.Get(string.Format("Action_word_a_{0:000}", Item_Number)), Localization.Get("Honoris"), need_honor, Localization.Get("Needs"));
			}
			else
			{
				word.text = string.Format("{0}\n{1:N0} {2}{3}",Localization.Get(string.Format("Action_word_a_{0:000}", Item_Number)), need_honor, Localization.Get("Honoris"), Localization.Get("Needs"));
			}

			RealLock.SetActive(true);
		}

		// This may set Award_Possible to true before Possible_Check reads the elapsed seconds.
		AD_timer.AD_Check(1, Item_Number);

		Possible_Check();

	}

	public void Possible_Check()
	{
		if (Item_Number != 0)
		{
			Possible.SetActive(false);

			// sec is -1 when the elapsed time is not positive. Example: with a limit of 300 and
			// sec at 120, the label shows 180 and the bar shows 0.4.
			sec = AD_timer.GetElapsed_Sec(1, Item_Number);
			label_time.text = string.Format("{0}",AD_timer.LimitTime_Sec_Award[Item_Number] - sec) + Localization.Get("Sec");
			
			time_bar.value = (float)sec / AD_timer.LimitTime_Sec_Award[Item_Number];

			// A result of -1 counts as ready, so moving the clock back opens the slot instead of
			// locking it.
			if (sec >= AD_timer.LimitTime_Sec_Award[Item_Number] || sec == -1)
			{
				GaCaData.Award_Possible[Item_Number] = true;
				time_bar.gameObject.SetActive(false);
			}
			else
			{
				GaCaData.Award_Possible[Item_Number] = false;
				time_bar.gameObject.SetActive(true);
			}

			// Only the ad slots 1 to 3 depend on a video ad being available.
			if (Item_Number < 4)
			{
				AD_Possible = VideoAD.me.isPossible();
			}
			else
			{
				AD_Possible = true;
			}

			if (MainPublisher.me.Honor >= need_honor && Honor_Possible == false)
			{
				Honor_Possible = true;
				word.text = Localization.Get(string.Format("Action_word_a_{0:000}", Item_Number));

				RealLock.SetActive(false);
			}

			if (Item_Number < 4)
			{
				Gold_Possible = true;

			}
			else
			{
				// The same test as ActionPopup.ActionStart, so a ready button can be started.
				if (price <= MainPublisher.me.Gold)
				{
					Gold_Possible = true;
				}
				else
				{
					Gold_Possible = false;
				}
			}






			// Turning Flash off and then on restarts its effect. A quest count of 1 marks this
			// slot as ready.
			if (GaCaData.Award_Possible[Item_Number] && AD_Possible && Honor_Possible && Gold_Possible)
			{
				GaCaData.Award_Possible[Item_Number] = true;

				Flash.SetActive(false);
				Flash.SetActive(true);

				LockBG.SetActive(false);
				Possible.SetActive(true);

				QuestManager.me.count[Item_Number] = 1;
				QuestManager.me.CountUpdate();
			}
			else
			{
				// The count is reset only when it was set before, so CountUpdate is not called on
				// every poll.
				if (QuestManager.me.count[Item_Number] == 1)
				{
					QuestManager.me.count[Item_Number] = 0;
					QuestManager.me.CountUpdate();

					LockBG.SetActive(true);
					Possible.SetActive(false);
				}
			}
		}
	}

	public void Update()
	{
		// The value starts at 1, so the first poll comes after about a second. Adding 1 instead of
		// resetting carries any overshoot into the next interval.
		_elapsedTime -= Time.deltaTime;

		if (_elapsedTime <= 0)
		{
			// Polling stops once all gates are open and honor is enough, and starts again when
			// OnEnable recomputes the state.
			if (GaCaData.Award_Possible[Item_Number] == false || AD_Possible == false || Honor_Possible == false || Gold_Possible == false)
			{
				if (MainPublisher.me.Honor >= need_honor)
				{
					Possible_Check();
				}
			}

			_elapsedTime++;
		}
	}


	public void Buy()
	{
		//여긴 퀘스트에 사용.
		if (Item_Number != 0)
		{
			// Opening a slot clears its ready mark in the quest count.
			QuestManager.me.count[Item_Number] = 0;
			QuestManager.me.CountUpdate();			
		}



		SoundManager.me.Pop();
		Flash.SetActive(false);
		Flash.SetActive(true);

		// While FiverMode is on, every button shows the warning popup, and toggling the popup off
		// and on restarts it.
		if (MainPublisher.me.FiverMode)
		{
			SoundManager.me.Warning();
			MainPublisher.me.Popup_Warning_Fooding.SetActive(false);
			MainPublisher.me.Popup_Warning_Fooding.SetActive(true);
		}
        else if (Item_Number == 0)
		{
			// 0은 무료식사
			if (GaCaData.Tutorial_LV == 3 && MainPublisher.me.FirstMeal == false)
			{
				MainPublisher.me.FirstFreeFood.SetActive(true);
			}
			else
			{
				MainPublisher.me.FirstFreeFood.SetActive(false);
			}

			MainPublisher.me.Open_Food_Window();
		}	
		else
		{
			//이벤트	
			MainPublisher.me.actionPopup.EventSetting(Item_Number, GaCaData.Award_Possible[Item_Number], Honor_Possible, Gold_Possible, AD_Possible);
			// The popup receives the four gate flags before it opens, so it can show which
			// requirement is missing.
			MainPublisher.me.Popup(MainPublisher.me.actionPopup.gameObject, true);
		}        
	}
}
