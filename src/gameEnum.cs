/// <summary>
/// Names of the saved keys.
/// </summary>
public class gameEnum {
	
	public const string Bike2UnLocked = "Bike2UnLocked";
	public const string Bike3UnLocked = "Bike3UnLocked";
	public const string Bike4UnLocked = "Bike4UnLocked";
	public const string Bike5UnLocked = "Bike5UnLocked";
	public const string NoAds = "NoAds";
}
