//만화 종류. 이름이 곧 번역 키.
public enum Comics_T
{
	Drama,
	Gag,
	Action,
	Romance,
	Fantasy,
	Horror
}

/// <summary>
/// Static table of the ALLPlayerCount (30) artists. Every value rises with the artist's number: a work
/// takes 3 seconds more per artist, and pays twice the gold of the artist before.
/// </summary>
public class CartoonistDB {

	public int NeedTime;//작업 한 편에 걸리는 초
	public Comics_T Comics_T;
	public int Unlock_Crystal;
	public decimal Value;//작품 한 편의 원고료

	public static CartoonistDB[] cartoonistDB = Make();

	static CartoonistDB[] Make()
	{
		CartoonistDB[] table = new CartoonistDB[GaCaData.ALLPlayerCount];
		decimal value = 10;
		for (int i = 0; i < table.Length; i++)
		{
			table[i] = new CartoonistDB();
			table[i].NeedTime = 3 * (i + 1);
			table[i].Comics_T = (Comics_T)(i % 6);
			table[i].Unlock_Crystal = 10 * (i + 1);
			table[i].Value = value;
			value *= 2;
		}
		return table;
	}
}
