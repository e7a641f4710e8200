using Xunit;

public class StartTestovi {

	[Fact]
	public void NastavakSaEkranaZaUcitavanjeVodiNaPocetniEkranMenija()
	{
		string ispis = Pomoc.DoMenija();
		Assert.Contains("scena 1", ispis);
		Assert.Contains("buttons: PlayDugme SettingsDugme EducatorsDugme HeroesDugme MoreGamesDugme ShopDugme PromocijaDugme", ispis);
		Assert.Equal(0, UnityEngine.Motor.BrojGresaka);
	}
}
