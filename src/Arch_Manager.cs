using UnityEngine;

/// <summary>
/// Achievement list, one progress label per achievement of Arch_DB. A finished achievement whose
/// reward is not taken yet counts as ready.
/// </summary>
public class Arch_Manager : MonoBehaviour {

	public UILabel[] Arch = new UILabel[48];
	public GameObject counter;
	public UILabel counter_label;

	/// <summary>
	/// Counts one towards achievement Number, and finishes it when the count reaches its goal.
	/// </summary>
	public void Arch_Get(int Number)
	{
		Arch_DB.Now_Number[Number]++;
		PlayerPrefs.SetFloat(string.Format("Arch_count_{0:000}", Number), Arch_DB.Now_Number[Number]);

		if (Arch_DB.Fin[Number] == 0 && Arch_DB.Now_Number[Number] >= Arch_DB.Goal_Number[Number])
		{
			Arch_DB.Fin[Number] = 1;
			PlayerPrefs.SetInt(string.Format("Arch_fin_{0:000}", Number), 1);
		}
		CountUpdate();
	}

	public void CountUpdate()
	{
		int ReadyCount = 0;
		for (int i = 0; i < Arch.Length; i++)
		{
			Arch[i].text = string.Format("{0:N0}/{1:N0}", Arch_DB.Now_Number[i], Arch_DB.Goal_Number[i]);
			if (Arch_DB.Fin[i] == 1 && Arch_DB.Fin_Get[i] == 0)
			{
				ReadyCount++;
			}
		}

		counter_label.text = ReadyCount.ToString();
		counter.SetActive(ReadyCount > 0);
	}
}
