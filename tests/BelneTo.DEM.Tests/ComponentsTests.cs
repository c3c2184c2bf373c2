/*
 * UI tests of the Xamarin.Forms components, each run inside the fixture's OnPhone. They cover the
 * translation markup extension, the event-to-command and infinite-scroll behaviors, and the error
 * text of EntryText. Controls are built in code and driven by calling their event senders
 * directly. Nested classes supply a loader with settable flags and a one-rule validator.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.Components.Behaviors;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Components.XamlExtensions;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Validations;
using BelneTo.DEM.Core.XamlExtensions;
using Xamarin.Forms;
using Xunit;

namespace BelneTo.DEM.Tests
{
    [Collection("App")]
    public class ComponentsTests
    {
        private readonly AppFixture fixture;

        public ComponentsTests(AppFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void TranslateShowsTheTextOfTheKeyAndFollowsChanges()
        {
            this.fixture.OnPhone(() =>
            {
                Label Bound(string key)
                {
                    var label = new Label();
                    // ProvideValue returns a binding that becomes the Text binding, so the label
                    // follows later translation changes.
                    label.SetBinding(Label.TextProperty, new TranslateExtension { Value = key }.ProvideValue(null));
                    return label;
                }

                Assert.Equal("Account number", Bound("core_account_number").Text);
                // A key wrapped as ($!key) resolves as well, here to SAVE.
                Assert.Equal("SAVE", Bound("($!core_save)").Text);
                // An unknown key falls back to the key text itself.
                Assert.Equal("no_such_key", Bound("no_such_key").Text);
                // A payment_ key yields the same text as the matching core_ key.
                Assert.Equal("Account number", Bound("payment_account_number").Text);

                var login = Bound("core_1810");
                Assert.Equal("Login failed.", login.Text);
                ((BelneTo.DEM.Core.Services.ITranslation)this.fixture.App.Translation).Update("en-US", new Dictionary<string, string> { { "core_1810", "Sign-in failed." } }, null);
                // Invalidate after the update pushes the new text to labels that are already
                // bound, as the next assert checks.
                Translator.Instance.Invalidate();
                Assert.Equal("Sign-in failed.", login.Text);
            });
        }

        [Fact]
        public void EventToCommandRunsTheBoundCommandOnItsEventOnly()
        {
            this.fixture.OnPhone(() =>
            {
                var received = new List<object>();
                bool allowed = true;
                var entry = new Entry();
                var behavior = new EventToCommandBehavior { EventName = nameof(Entry.Completed) };
                // The command comes from the Save property of the binding context.
                behavior.SetBinding(EventToCommandBehavior.CommandProperty, "Save");
                entry.Behaviors.Add(behavior);
                // The anonymous binding context holds a command that records each parameter and
                // whose can-execute reads allowed.
                entry.BindingContext = new { Save = new Command<object>(received.Add, _ => allowed) };

                entry.SendCompleted();
                Assert.Single(received);
                allowed = false;
                // Can-execute now returns false, so nothing is recorded.
                entry.SendCompleted();
                allowed = true;
                entry.Behaviors.Remove(behavior);
                // After removal the event no longer reaches the command, so only the first call
                // stays recorded.
                entry.SendCompleted();
                Assert.Single(received);

                var list = new ListView { ItemsSource = new[] { "a", "b" } };
                // Here the command is set directly, without a binding.
                list.Behaviors.Add(new EventToCommandBehavior { EventName = nameof(ListView.ItemSelected), RemoveSelection = true, Command = new Command<object>(received.Add) });
                list.SelectedItem = "b";
                // The command receives the event args, and RemoveSelection clears the selection
                // afterwards.
                Assert.Equal("b", ((SelectedItemChangedEventArgs)received[1]).SelectedItem);
                Assert.Null(list.SelectedItem);

                // An event name the control does not have throws when the behavior is attached.
                Assert.Throws<System.ArgumentException>(() => new Entry().Behaviors.Add(new EventToCommandBehavior { EventName = "Nothing" }));
            });
        }

        [Fact]
        public void InfiniteScrollLoadsMoreWhenTheLastItemAppears()
        {
            this.fixture.OnPhone(() =>
            {
                var loader = new Loader { CanLoadMore = true };
                // The loader is the binding context; the behavior reads its flags and calls
                // LoadMoreAsync on it.
                var list = new ListView { ItemsSource = new[] { "a", "b", "c" }, BindingContext = loader };
                list.Behaviors.Add(new InfiniteScrollBehavior());
                // Raises the cell-appearing event for the item at the given index.
                void Appear(int index) => ((IListViewController)list).SendCellAppearing(list.TemplatedItems[index]);

                // Index 1 is not the last item, so no load happens; index 2, the last of three,
                // triggers one.
                Appear(1);
                Assert.Equal(0, loader.Loads);
                Appear(2);
                Assert.Equal(1, loader.Loads);
                loader.IsLoadingMore = true;
                // While a load is running, or when nothing more can be loaded, the last item
                // appearing triggers nothing, so the count stays at 1.
                Appear(2);
                loader.IsLoadingMore = false;
                loader.CanLoadMore = false;
                Appear(2);
                Assert.Equal(1, loader.Loads);
            });
        }

        [Fact]
        public void EntryTextShowsTheMessageOfAFailingRule()
        {
            this.fixture.OnPhone(() =>
            {
                var rules = new AmountRules(this.fixture.App.Translation);
                var entry = new EntryText();
                // The error text is bound through the validation result's indexer to the
                // StringValue of the Amount entry.
                entry.SetBinding(EntryText.ErrorTextProperty, "ValidationData[Amount].StringValue");
                // The error is read from the single Label inside the control's StackLayout.
                string Shown() => ((StackLayout)entry.Content).Children.OfType<Label>().Single().Text;

                entry.BindingContext = new { ValidationData = rules.Validate(new { Amount = 500m }) };
                // 500 fails the rule, and the key core_validation_problem is shown translated.
                Assert.Equal("Validation problem", Shown());
                entry.BindingContext = new { ValidationData = rules.Validate(new { Amount = 50m }) };
                // 50 passes, leaving the error label empty or null.
                Assert.True(string.IsNullOrEmpty(Shown()));
            });
        }

        /// <summary>
        /// Counts the calls to LoadMoreAsync; the test sets both flags.
        /// </summary>
        private class Loader : IInfiniteScrollLoader
        {
            public int Loads { get; private set; }

            public bool IsLoadingMore { get; set; }

            public bool CanLoadMore { get; set; }

            public Task<bool> LoadMoreAsync()
            {
                this.Loads++;
                return Task.FromResult(true);
            }
        }

        private class AmountRules : AbstractValidator
        {
            public AmountRules(ITranslation translation) : base(translation)
            {
                // A single rule on Amount with DefinedValue 100, which reports
                // core_validation_problem when it fails.
                this.AddValidationRule("Amount", new IsGreaterThanDefinedValueValidator(translation) { DefinedValue = 100 }, "core_validation_problem");
            }
        }
    }
}
