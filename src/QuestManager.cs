using UnityEngine;

public class QuestManager : MonoBehaviour {


    public static QuestManager me;
    public GameObject counter;
    public UILabel counter_label;

    //int[] 0:일일 선물, 1:0레벨 이벤트, 2:동 이벤트, 3:금 이벤트, 4:온라인 이득, 5:밑에 동안 안한 작가
    public int[] count;
    public int ADDcount;

    public void Awake()
    {
        me = this;
    }

    /// <summary>
    /// Plays the ready sound on every call, even when the total is zero.
    /// </summary>
    public void CountUpdate()
    {
        SoundManager.me.Possible();

        ADDcount = 0;

        for (int i = 0; i < count.Length; i++)
        {
            ADDcount += count[i];
        }

        if (ADDcount > 0)
        {
            counter_label.text = ADDcount.ToString();
            // Off then on restarts the badge animation.
            counter.SetActive(false);
            counter.SetActive(true);
        }
        else
        {
            counter.SetActive(false);
        }
        
  }

}
