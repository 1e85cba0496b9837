namespace POS.Classes
{
    // ListofUser.GridEnter.cs names this class in a using alias (`cf`) and calls none of its members.
    static class commonfunctions
    {
    }
}
