/// <summary>
/// Behaves exactly as the free-coins screen, under its own type.
/// </summary>
public class InsufficientCoinsScreen : freeCoinsADpromotion {
}
