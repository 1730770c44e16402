namespace Zallavo.BackUpDB
{
    // The GSOBackOracle proxy goes here (backup issue); its delegates stay in CompletedEventHandlers.cs.
}
