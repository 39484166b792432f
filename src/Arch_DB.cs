using UnityEngine;

/// <summary>
/// Achievement table. Index i in Reward_T, Reward and Goal_Number describes the same achievement,
/// and the three arrays each hold 50 entries to match Now_Number, Fin and Fin_Get.
/// </summary>
public static class Arch_DB
{
	//0 = 클리아, 1 = 보주, 2 = 명예, 3 = 항공, 4 = 컬러,5= 사인회,6=돈
	public static int[] Reward_T = {
		0,	//내돈, 0  
		0,	//2억, 0  
		1,	//클리, 2
		3,	//보주, 3
		4,	//명예, 4
		5,	//항공, 프레스티지 마일리지, 5
		6,  //컬러보주, 6
		1,//눈깔, 클리 1
		1,//배신, 클리 1
		1,//대리, 클리 1
		0,//항공사려, 0
		0,//보주50만,0
		7,//레이팅, 원고료 7
		1,//원고료 24시간,클리1
		0,//연재처, 0
		8,//매거진, 받으면 보증금 받기- 신인 편집장이랑 모험심있는 편집자  생기고.  웹툰 기본 조건 8
		9,//종합지, 받으면 보증금 받기- 평범편집장, 겁쟁이편집자 생기고. 9
		10,//웹툰 진출, 받으면 보증금 받기- 웹툰 조직 생기고. 강성편집장. 10
		11,//성인만화진출, 받으면 보증금 받기-성인만화 생기고. 양지편집장. 11
		12,//순정진출, 받으면 보증금 받기- 순정만화 생기고. 열정편집장. 12
		13,//개그진출, 받으면 보증금 받기- 개그만화, 우유부단한편집장, 13
		14,//BL
		15,//GL
		1,//광고비라니.
		2,//시고코스이용하기
		0,//마골프 이용하기
		1,
		2,
		0,
		16,//면
		1,
		1,
		1,
		1,
		2,
		0,
		0,
		17,//우승 웹툰
		18,//뷰노 이벤트 당첨
		19,//툰스타 엔터테이먼트 이벤트 당첨
		20,//나우 미디어 이벤트 당첨
		21,//인타에스 이벤트 당첨
		22,//키페 이벤트 당첨
		23,//타사독자 확보
		24,//독자층 1위
		1,// 명예 100
		1,
		0,
		0,
		0	
	};

	//1 = 구매, 2 = 장비, 3 = 만화
	public static decimal[] Reward = {
		9m,
		99m,
		100000000m,
		1m,
		1m,
		1m,
		1m,
		3000000m,
		70000000m,
		1100000000m, 
		100m,
		400m,
		1m,
		99900000000m,
		999m,
		1m,
		1m,
		1m,
		1m,
		1m,
		1m,
		1m,
		1m,
		99990000m,
		999m,
		999m,
		900000000m,
		9999m,
		999m,
		1m,
		
		18000000000000m,
		220000000000000000m,

		2400000000000000000000m,
		30000000000000000000000000m,
		999m,
		100m,
		100m,
		1m,
		1m,
		1m,
		1m,
		1m,
		1m,
		1m,
		1m,
		10000000000m,
		1000000000000m,
		999m,
		999m,
		999m,
	};

	/// <summary>
	/// Target values compared against Now_Number. They are stored as float, so whole numbers stay
	/// exact only up to 2^24.
	/// </summary>
	public static float[] Goal_Number = {
		1f,
		999f,
		1f,
		999f,
		999f,
		99f,
		1f,
		3f,
		7f,
		11f,
		999f,
		9999f,
		1f,
		1f,
		9f,
		9f,
		9f,
		9f,
		9f,
		9f,
		9f,
		9f,
		9f,
		9f,
		9f,
		9f,
		9f,
		9f,
		9f,
		9f,
		18f, //18 순정
		22f, //22 개그
		24f, //24 BL	
		30f, //30 GL	
		1f,
		14f,
		14f,
		15f,
		14f,
		15f,
		9f,
		9f,
		9f,
		20f,
		20f,
		14f,
		10f,
		5f,
		1f,
		2f	
	};


	// 현재 값

	public static float[] Now_Number = new float[50];

	/// <summary>
	/// Per-achievement progress flags with the same indexing as the tables above.
	/// </summary>
	public static int[] Fin = new int[50];
	public static int[] Fin_Get = new int[50];
}
