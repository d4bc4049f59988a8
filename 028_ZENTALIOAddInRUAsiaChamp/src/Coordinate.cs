/*
 * Holds a location code as two integers, taken from its first character and from the rest, and
 * scores a pair of codes by the sum of the absolute differences of their parts. A zero in either
 * part marks a code as unusable, and scoring then gives 0; for example, "35" against "52" scores 2
 * + 3 = 5.
 */
using System;

namespace ZENTALIO.AddIn.RUAsiaChamp
{
  internal class Coordinate
  {
    private string value;

    private int val1 = 0;
    private int val2 = 0;

    public Coordinate()
    {
    }

    public Coordinate(string value)
    {
      this.value = value;
      this.Parse(value);
    }

    public void Parse(string value)
    {
      this.value = value;

      // 0 0  - invalid values
      if (String.IsNullOrEmpty(value) || value.Length < 2)
      {
        this.val1 = 0;
        this.val2 = 0;
        return;
      }

      int v1, v2;
      // Splits after the first character, so "35" gives 3 and 5, and "123" gives 1 and 23; if
      // either part fails to parse, neither value is assigned.
      if (int.TryParse(value.Substring(0, 1), out v1) && int.TryParse(value.Substring(1), out v2))
      {
        this.val1 = v1;
        this.val2 = v2;
      }
    }

    /// <summary>
    /// A zero in either part counts as empty, so "05" or "30" is handled like missing input.
    /// </summary>
    public bool IsEmpty { get { return this.val1 == 0 || this.val2 == 0; } }

    public int Value1 { get { return this.val1; } }
    public int Value2 { get { return this.val2; } }

    public string Value
    {
      get { return this.value ?? String.Empty; }
    }

    /// <summary>
    /// Вычисление очков на основе представленных координат
    /// </summary>
    /// <param name="extraPoints"></param>
    /// <returns></returns>
    public int GetPoints(Coordinate extraPoints)
    {
      // Если нет координат, то 0
      if (this.IsEmpty || extraPoints == null || extraPoints.IsEmpty)
        return 0;

      // Сумма разностей численных координат
      return Math.Abs(this.Value1 - extraPoints.Value1) + Math.Abs(this.Value2 - extraPoints.Value2);
    }

  }
}
