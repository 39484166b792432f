/*
 * Plays effects and background music through a fixed array of AudioSources, CH, where each method
 * loads one clip into a chosen channel and plays it. Channels 0 to 8 carry effects and channel 9
 * the music, which is why the mute, on and pitch loops use different bounds. The single instance
 * persists across scenes and applies the saved mute settings from GaCaData on Awake.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

    public static SoundManager me;
	public AudioSource[] CH;
	//0: 기본 클릭,
	//1: 팝업 열기, 2: 팝업 닫기,
	//3: 레벨업
	//4: 아이템 해금 가능 시
	//5: 실패
	//6: 이벤트(6) ~ 11: 행동1(9)
	//7: 축하!
	//8. 자리설치
	//9. BGM

	public AudioClip click_sound;
	public AudioClip pop_sound;
	public AudioClip cancel_sound;
	public AudioClip getcoin_sound;
	public AudioClip levelUp_Sound;
	public AudioClip possible_Sound;
    public AudioClip infomation_Sound;
    public AudioClip warning_Sound;
	public AudioClip congretu_Sound;
	public AudioClip fail_Sound;
	public AudioClip placeSetting_Sound;
	public AudioClip critical_Sound;
	public AudioClip BGM_Play;
	public AudioClip BGM_Cuttoon;
	public AudioClip BGM_Ending;
	public AudioClip BGM_Thanks;

	public AudioClip[] event_Sound;
	public AudioClip[] action_Sound;
	
	public void Click() {
		CH[0].clip = click_sound;
		CH[0].Play();
	}
	
	/// <summary>
	/// Pop, Cancel and Warning share channel 1, so each one cuts off any of the others still
	/// playing.
	/// </summary>
	public void Pop() {
		CH[1].clip = pop_sound;
		CH[1].Play();
	}
	
	public void Cancel() {
		CH[1].clip = cancel_sound;
		CH[1].Play();
	}


	public void PlaceSetting() {
		CH[2].clip = placeSetting_Sound;
		CH[2].Play();
	}

    public void Warning()
    {
        CH[1].clip = warning_Sound;
        CH[1].Play();
    }

    public void GetCoin() {
		CH[2].clip = getcoin_sound;
		CH[2].Play();
	}
	
	public void LevelUP() {
		CH[3].clip = levelUp_Sound;
		CH[3].Play();
	}
	
	public void Possible() {
		CH[4].clip = possible_Sound;
		CH[4].Play();
	}

	public void Congretu() {
		CH[7].clip = congretu_Sound;
		CH[7].Play();
	}
	
	/// <summary>
	/// Fail, Infomation and Critical all use channel 5 and interrupt each other.
	/// </summary>
	public void Fail() {
		CH[5].clip = fail_Sound;
		CH[5].Play();
	}


    public void Infomation()
    {
        CH[5].clip = infomation_Sound;
        CH[5].Play();
    }

	public void Critical() {
		CH[5].clip = critical_Sound;
		CH[5].Play();
	}


	/// <summary>
	/// EventNumber indexes event_Sound directly and must be within its length; events and actions
	/// share channel 6.
	/// </summary>
	public void EventOpen(int EventNumber) {
		CH[6].clip = event_Sound[EventNumber];
		CH[6].Play();
	}
	public void ActionOpen(int EventNumber) {
		CH[6].clip = action_Sound[EventNumber];
		CH[6].Play();
	}

	void Awake()
	{
		if (me == null) {
			me = this;
			DontDestroyOnLoad(gameObject);
		} else {
			Destroy(gameObject);
		}
		
		Check();
	}
	
	public void Check() {
		// A stored value of 0 means on; any other value mutes.
		if (GaCaData.Sound == 0) {
			Sound_On();
		} else {
			Sound_Mute();
		}
		
		if (GaCaData.BGM == 0) {
			BGM_On();
		} else {
			BGM_Mute();
		}
	}
	
	
	public void BGM_Playing() {
		CH[9].clip = BGM_Play;
		CH[9].Play();
	}

	public void BGM_Cuttooning() {		
		CH[9].clip = BGM_Cuttoon;
		CH[9].Play();		
	}

	/// <summary>
	/// With true, the volume is restored before the ending track starts, overriding a music mute.
	/// </summary>
	public void BGM_Endinging(bool RealOrFiver) {		
		if (RealOrFiver) {
			BGM_On();
		}
		CH[9].clip = BGM_Ending;
		CH[9].Play();		
	}

	public void BGM_Thanksing() {
		BGM_On();
		CH[9].clip = BGM_Thanks;
		CH[9].Play();
	}

	public void BGM_Mute() {
		CH[9].volume = 0;
		// The volume is zeroed while the track keeps playing, so BGM_On only has to restore the
		// volume to 0.8.
		CH[9].Play();
	}
	
	public void BGM_On() {
		CH[9].volume = 0.8f;
	}
	
	public void Sound_Mute() {//사운드 변수가 0이아닐때 변경
		Debug.Log("효과음OFF");
		for (int i = 0; i < 9; i++) {
			CH[i].volume = 0;
		}
	}
	
	public void Sound_On() {
		Debug.Log("효과음ON");
		for (int i = 0; i < 9; i++) {
			CH[i].volume = 0.8f;
		}
	}

	public void Fast()
	{
		// The pitch change covers all ten channels, music included.
		for (int i = 0; i < 10; i++) {
			CH[i].pitch = 2;
		}
	}

	public void Normal()
	{
		for (int i = 0; i < 10; i++) {
			CH[i].pitch = 1;
		}
	}
}
