/*
 * Runs a timed sale event that offers either gold or like points for the quantities held in the
 * Possible arrays of one random category. Setup picks the category and sums a price and a like
 * value from MainPublisher.me quantities and GaCaData prices. It also starts a 20-second countdown
 * that Update drives. Choosing gold or like stores the value in MainPublisher.me, removes the sold
 * quantities through Clear and hands off to the result window. If time runs out, the game goes
 * into sleep mode and all popups close.
 */
using UnityEngine;
using System;

public class Popup_sale : MonoBehaviour {

	public int CategoryNumber;
	public UILabel price_label;
	public UILabel like_label;

	public decimal price;
	public decimal like;

	public UILabel Ment;
	public UILabel time_label;
	public UISprite time_bar;//프로그레스바

	public EventResultWindow resultWindow;
	public int Event_time;
	private float Second_Left;
	public bool Pause;
	
	/// <summary>
	/// Second_Left runs from 1 to 0 each second to drive the bar; each time it passes zero, one
	/// second is taken off the counter.
	/// </summary>
	public void Update(){
		if (!Pause) {
			Second_Left = Second_Left - Time.deltaTime;
			time_bar.fillAmount = Second_Left;
			if (Second_Left < 0) {
				Second_Left = 1;
				Event_time -= 1;
				time_label.text = string.Format ("{0:N0}", Event_time);
				
				// Reaching zero sets MainPublisher.me.Sleep and shows the sleep label before
				// closing every popup, so the offer is lost.
				if (Event_time == 0) {
					//시간을 다 채웠으니 이벤트 종료.
					Debug.Log("시간이 다되어 이벤트 등장하지 않음.");
					MainPublisher.me.Sleep = true;
					MainPublisher.me.Sleepmode_label.SetActive(true);
					Close();
                }
			}
		}
	}
	
	
	/// <summary>
	/// Resets play state and the popup count, then calls the result window with action 9 and the
	/// category, so Event_value must already be set by GetGold or GetLike.
	/// </summary>
	public void EventEnd() {//확인버튼.
		
		SoundManager.me.Pop();
		MainPublisher.me.GS = GameState.Play;
		MainPublisher.me.Popup(gameObject, false);//팝업창 닫기
		MainPublisher.me.Popup_count = 0;
		resultWindow.Action_result_Setting(9, CategoryNumber);
	}
	
	public void Resetting() {//이벤트에서 벗어날 시 백업을 이용하여 다시 그림.
		SoundManager.me.Pop();
		Setup();
		// Turning the object off and on re-runs its enable cycle after Setup has redrawn the
		// values.
		this.gameObject.SetActive(false);
		this.gameObject.SetActive(true);
	}
	
	
	
	public void Setup() {//이벤트를 계산하여 결과화면 세팅.
		//카테고리 번호, 결과 값 받기.
		price = 0;
		like = 0;
		Second_Left = 1;
		Event_time = 20;
		time_label.text = string.Format ("{0:N0}", Event_time);
		// Random.Range with integers excludes the upper bound, so the category is 0 to 7.
		// Categories 0 to 5 are personal item categories; 6 uses the Furniture quantities with
		// interior price row 3, and 7 the wall furniture with row 4.
		CategoryNumber = UnityEngine.Random.Range (0, 8);
		Ment.text = Localization.Get ( string.Format ("Sale_Ment_{0:000}", CategoryNumber));
		switch (CategoryNumber) { //연출된 문구에서 구할 숫자를 역으로 계산.
		case 0:
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
			for (int i = 0; i < 16; i++) {
				// Each item adds quantity × unit price × 0.5 to the price and a hundredth of that
				// to like: 4 items at 1000 add 2000 and 20.
				price += MainPublisher.me.Personal_Item_Possible_Quantoty [CategoryNumber, i] * (GaCaData.Price_Per_Personal_Item [CategoryNumber, i]) * 0.5m;
				like += MainPublisher.me.Personal_Item_Possible_Quantoty [CategoryNumber, i] * (GaCaData.Price_Per_Personal_Item [CategoryNumber, i]) * 0.005m;
				
				if (price < 0) {
					price = 0;
				}
				
				if (like < 0) {
					like = 0;
				}
				// Price is capped at 10000 times GetDPS. Like is capped at GetDPS, and only when
				// that cap applies, further at 990000, so with a DPS of 2,000,000 a like of
				// 1,500,000 passes unchanged.
				if(price > MainPublisher.me.GetDPS () * 10000) {
					price = MainPublisher.me.GetDPS() * 10000;
				}
				
				if(like > MainPublisher.me.GetDPS ()) {
					like = MainPublisher.me.GetDPS ();
					if(like > 990000) {
						like = 990000;
					}
				}
			}
			break;
		case 6:
			for(int i = 0; i < MainPublisher.me.Furniture_Possible_Quantoty.Length; i++) {
				price += MainPublisher.me.Furniture_Possible_Quantoty [i] * (GaCaData.Price_Per_Interior [3, i]) * 0.5m;
				like += MainPublisher.me.Furniture_Possible_Quantoty [i] * (GaCaData.Price_Per_Interior [3, i]) * 0.005m;
				if (price < 0) {
					price = 0;
				}
				
				if (like < 0) {
					like = 0;
				}
				
				if(price > MainPublisher.me.GetDPS () * 10000) {
					price = MainPublisher.me.GetDPS() * 10000;
				}
				
				if(like > MainPublisher.me.GetDPS ()) {
					like = MainPublisher.me.GetDPS ();
					if(like > 990000) {
						like = 990000;
					}
				}
			}
			break;
		case 7:
			for(int i = 0; i < MainPublisher.me.Furniture_Wall_Possible_Quantoty.Length; i++) {
				price += MainPublisher.me.Furniture_Wall_Possible_Quantoty [i] * (GaCaData.Price_Per_Interior [4, i]) * 0.5m;
				like += MainPublisher.me.Furniture_Wall_Possible_Quantoty [i] * (GaCaData.Price_Per_Interior [4, i]) * 0.005m;

				if (price < 0) {
					price = 0;
				}
				
				if (like < 0) {
					like = 0;
				}
				
				if(price > MainPublisher.me.GetDPS () * 10000) {
					price = MainPublisher.me.GetDPS() * 10000;
				}
				
				if(like > MainPublisher.me.GetDPS ()) {
					like = MainPublisher.me.GetDPS ();
					if(like > 990000) {
						like = 990000;
					}
				}
			}
			break;
		}
		price_label.text = GaCaData.GToS(price, 10f);
		like_label.text = GaCaData.HonorToString(like, 10f);
	}
	
	/// <summary>
	/// Subtracts each sold quantity from the matching Have quantity, zeroes the Possible quantity
	/// and saves that entry. It then refreshes the text of personal categories 0 to 5 and interior
	/// category 5, whichever category was sold.
	/// </summary>
	public void Clear() {
		switch (CategoryNumber) { //연출된 문구에서 구할 숫자를 역으로 계산.
		case 0:
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
			for (int i = 0; i < 16; i++) {
				MainPublisher.me.Personal_Item_Have_Quantoty [CategoryNumber, i] -= 
					MainPublisher.me.Personal_Item_Possible_Quantoty [CategoryNumber, i];
				MainPublisher.me.Personal_Item_Possible_Quantoty [CategoryNumber, i] = 0;

                GaCaData.Save_Personal_Item(CategoryNumber,i);
			}
			
			break;
		case 6:
			for(int i = 0; i < MainPublisher.me.Furniture_Possible_Quantoty.Length; i++) {
				MainPublisher.me.Furniture_Have_Quantoty[i] -= MainPublisher.me.Furniture_Possible_Quantoty[i];
				MainPublisher.me.Furniture_Possible_Quantoty[i] = 0;//수량 초기화.
				GaCaData.Save_Furniture_count(i, true);
			}
			break;
		case 7:
			for(int i = 0; i < MainPublisher.me.Furniture_Wall_Possible_Quantoty.Length; i++) {
				MainPublisher.me.Furniture_Wall_Have_Quantoty[i] -= MainPublisher.me.Furniture_Wall_Possible_Quantoty[i];
				MainPublisher.me.Furniture_Wall_Possible_Quantoty[i] = 0;//수량 초기화.
				GaCaData.Save_Furniture_count(i, false);
			}
			break;
		}
		
		Personal_Item_Category.me.TextUpdate (0);
		Personal_Item_Category.me.TextUpdate (1);
		Personal_Item_Category.me.TextUpdate (2);
		Personal_Item_Category.me.TextUpdate (3);
		Personal_Item_Category.me.TextUpdate (4);
		Personal_Item_Category.me.TextUpdate (5);
		Interior_Item_Category.me.TextUpdate (5);
	}
	
	public void GetGold() {
		// The value and its type must be stored before Clear and EventEnd, since EventEnd passes
		// control to the result window; 0 marks gold and GetLike uses 1.
		MainPublisher.me.Event_value_INT = 0;
		MainPublisher.me.Event_value = price;
		Clear();
		EventEnd();
		SoundManager.me.Pop();
	}
	
	public void GetLike() {
		MainPublisher.me.Event_value_INT = 1;
		MainPublisher.me.Event_value = like;
		Clear();
		EventEnd();
		SoundManager.me.Pop();
	}
	
	public void Close() {
		MainPublisher.me.PopupAllClose ();
	}
}
