namespace Galtefen.JSMS.Business.Interfaces.DTO.v11
{
    /// <summary>
    /// Card kinds, numbered from 1, so zero names none.
    /// </summary>
    public enum CardType
    {
        Credit = 1,
        Debit = 2,
        Gift = 3,
    }
}
