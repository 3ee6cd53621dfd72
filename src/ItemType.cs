/// <summary>
/// The kinds of item a player can hold or use; GameManager keys the story on them.
/// </summary>
public enum ItemType
{
    None,
    Radio_Dad,
    Radio_Son,
    OdiJr,
    Chest,
    Magazines,
    Rope,
    Metal_Arm,
    Gramophone,
    Lever,
    Glasses,
    BagOfTools,
    BlueprintOfEasyAutomation,
    VeinOfCoal,
    ScrapMetal1,
    ScrapMetal2,
    ScrapMetal3,
    Manual,
    cORE,
    Console,
    Terminal,
    Intercom,
    Automaton,
    Locker,
    Boulders,
    ColorPassword
}
