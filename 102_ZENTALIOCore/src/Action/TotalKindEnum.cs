namespace ZENTALIO.Core.Action
{
    public enum TotalKindEnum
    {
		//тип расчёта очков пустой
        Empty,

		//используется при сложении
		Adding,

		//используется при умножении
		Multiplication,
    }
}
