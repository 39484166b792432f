using UnityEngine;

/// <summary>
/// Plays a Scenario one line at a time: line NowStep of scenario Scenario_Number has the text key
/// "Scenario_AAA_BBB", and the scenario has one line per SpeakerAction entry. Other scripts reach it
/// through me; it waits hidden until a scenario starts.
/// </summary>
public class TalkingWindow : MonoBehaviour {

	public static TalkingWindow me;

	public Scenario[] Tutorial_Events;
	public Scenario[] Cartoonist_Events_A = new Scenario[GaCaData.ALLPlayerCount];
	public Scenario[] Cartoonist_Events_B = new Scenario[GaCaData.ALLPlayerCount];
	public Scenario now_scenario;

	public UILabel Script_label;

	public void Awake()
	{
		me = this;
		gameObject.SetActive(false);
	}

	public void ScriptSetting()
	{
		now_scenario.NowStep = 0;
		Show();
	}

	void Show()
	{
		Script_label.text = Localization.Get(string.Format("Scenario_{0:000}_{1:000}", now_scenario.Scenario_Number, now_scenario.NowStep));
	}

	/// <summary>
	/// After the last line the window closes, play returns to normal and the scenario's finish methods
	/// run on MainPublisher.
	/// </summary>
	public void Next()
	{
		SoundManager.me.Click();
		now_scenario.NowStep++;
		if (now_scenario.NowStep < now_scenario.SpeakerAction.Length)
		{
			Show();
			return;
		}

		gameObject.SetActive(false);
		MainPublisher.me.GS = GameState.Normal;
		SoundManager.me.BGM_Playing();
		if (!string.IsNullOrEmpty(now_scenario.FinishEventMethod))
		{
			MainPublisher.me.gameObject.SendMessage(now_scenario.FinishEventMethod);
		}
		if (!string.IsNullOrEmpty(now_scenario.FinishEventMethod_2))
		{
			MainPublisher.me.gameObject.SendMessage(now_scenario.FinishEventMethod_2);
		}
	}
}
