/*
 * Builds a d_Calculator's list row by row and checks sumAll: the total when every row is OK, and
 * no total, shown as "----" with Val 0, once any row fails or the list is empty.
 */
using BranoRia;
using RS_Calculator;
using Xunit;

// RS_Calculator.d_Calculator: the total of the calculator beside a value.
public class CalculatorTests
{
    static void Add(d_Calculator c, double val, bool ok)
    {
        var d = (d_CalculatorData)c.listCD.createObject();
        d.Val.Val = val;
        d.OK.Val = ok;
        c.listCD.Add(d);
    }

    [Fact]
    public void SumAll_TotalsRows_EmptyOrFailedRowLeavesNoTotal()
    {
        var c = new d_Calculator();
        // Cleared first, so the totals count only the rows added here.
        c.listCD.Clear();
        Add(c, 2, true);
        Add(c, 4, true);
        c.sumAll();
        Assert.True(c.OK.Val);
        Assert.Equal(6, c.Val.Val);
        Assert.Equal("6", c.sVal.s);

        Add(c, 5, false);
        c.sumAll();
        Assert.False(c.OK.Val);
        Assert.Equal(0, c.Val.Val);
        Assert.Equal("----", c.sVal.s);

        c.listCD.Clear();
        c.sumAll();
        Assert.False(c.OK.Val);
        Assert.Equal(0, c.Val.Val);
        Assert.Equal("----", c.sVal.s);
    }
}
