/// <summary>
/// The difficulty levels that the generators compare with GeneratorJednacine's per-operation settings;
/// any other value is the hardest level.
/// </summary>
public static class Tezina {
	public const int Ucenik = 0, Srednji = 1, Gimnazijalac = 2;
}
