/*
 * Unit tests for RelayCommand<T>, which cover its optional predicate and how it passes the
 * parameter on, and for LocalizedStringExtension's cached instances and provided values.
 */
using System.Collections.Generic;
using Xunit;

public sealed class EFTests
{
    [Fact]
    public void RelayCommandAsksItsPredicateAndHandsOnTheParameter()
    {
        List<string> executed = new List<string>();
        RelayCommand<string> command = new RelayCommand<string>(executed.Add, item => item == "yes");

        // With a null predicate, CanExecute answers true for any parameter.
        Assert.True(new RelayCommand<string>(executed.Add, null).CanExecute("no"));
        Assert.True(command.CanExecute("yes"));
        Assert.False(command.CanExecute("no"));

        // Execute hands its parameter to the action, here List.Add, so executed records it.
        command.Execute("played");

        Assert.Equal(new[] { "played" }, executed);
    }

    [Fact]
    public void LocalizedStringExtensionCachesEachInstanceAndProvidesItsValue()
    {
        LocalizedStringExtension primary = LocalizedStringExtension.GetPrimary();
        LocalizedStringExtension secondary = LocalizedStringExtension.GetSecondary();

        Assert.Same(primary, LocalizedStringExtension.GetPrimary());
        Assert.Same(secondary, LocalizedStringExtension.GetSecondary());
        // ProvideValue gets a null service provider and must still return the same text as
        // GetValue.
        Assert.Equal(primary.GetValue(), primary.ProvideValue(null));
        Assert.Equal(secondary.GetValue(), secondary.ProvideValue(null));
        Assert.NotEqual(primary.GetValue(), secondary.GetValue());
    }
}
