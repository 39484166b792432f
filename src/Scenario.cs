using UnityEngine;

public class Scenario : MonoBehaviour {

    public bool Tutorial;
    public int Scenario_Number;
	public int Story_Number;//=> 스토리별 시작 시나리오 번호=> 시작 시나리오에서 오브젝트 값을 설정한다.
    public int NowStep;

    //5개까지 화자 세팅 가능.
    public int[] SpeakerNumber; //0: 주인공, 1~: 다른 인물
    
    //화자의 액션 설정 배열
    //대화할 때(0), 마우스를 보낼 때(1), 마우스를 갖다 댈 때(2), 마우스를 놓을 때(3), 말하는 사람(4).
    public SpeakerAction[] SpeakerAction;
    
    //시나리오 때 보여지거나 사라지는 아이템들의 번호를 설정하는 배열.
    public int[] ShowItem_Number;

    public string StartEventMethod;
    public string FinishEventMethod;
    public string FinishEventMethod_2;

    public GameObject Last_Item;


    /// <summary>
    /// Deactivates all other scenario objects before handing this one to the talking window, so
    /// only one runs at once.
    /// </summary>
    public void EventStart ()
    {
		//TalkingWindow의 비활성화...
		for (int i = 0; i < MainPublisher.me.TW.Tutorial_Events.Length; i++)
		{
			MainPublisher.me.TW.Tutorial_Events[i].gameObject.SetActive(false);
		}
		for (int i = 0; i < MainPublisher.me.TW.Cartoonist_Events_A.Length; i++)
		{
			if(MainPublisher.me.TW.Cartoonist_Events_A[i] != null)
				MainPublisher.me.TW.Cartoonist_Events_A[i].gameObject.SetActive(false);
		}
		for (int i = 0; i < MainPublisher.me.TW.Cartoonist_Events_B.Length; i++)
		{
			if(MainPublisher.me.TW.Cartoonist_Events_B[i] != null)
				MainPublisher.me.TW.Cartoonist_Events_B[i].gameObject.SetActive(false);
		}

		SoundManager.me.BGM_Cuttooning();
		MainPublisher.me.TW.now_scenario = this;
		MainPublisher.me.TW.gameObject.SetActive(true);
		MainPublisher.me.TW.ScriptSetting();
		// After scenario 0, the first artist re-checks which artists can now be unlocked.
		if(Scenario_Number == 0)
		{
			//0번 시나리오의 끝나고 첫화면으로 돌아왔을 경우, 마우스 대상작가 2명에 대한 해금 검사.
			MainPublisher.me.cartoonists[0].Possible_Check();
		}
	}
}
