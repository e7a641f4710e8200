/// <summary>
/// The first three tiers of an operation's range (GeneratorJednacine.TezinaSabiranje and the like)
/// that the generators compare with; a higher tier takes a generator's last branch.
/// </summary>
public static class Tezina {
	public const int Ucenik = 0, Srednji = 1, Gimnazijalac = 2;
}
