using Xunit;

namespace Fennoro.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartChoosesLevelAndNewUserThenShowsMain()
        {
            App.Start();

            Assert.Equal(2, SweetLibrary.BookNo);
            Assert.Equal(App.FirstUser, SweetLibrary.UserName);
            Assert.NotEqual(-1, SweetLibrary.UserCode);
            Assert.Equal("Level 1", App.Do(() => App.Field<System.Windows.Forms.Label>(App.Main, "levelName").Text));
        }
    }
}
