// The start: login through Form1denglu against a fresh database, then the main window with its settings.
using Xunit;

namespace JALBELIO.Tests
{
    public class LoginTests
    {
        [Fact]
        public void Login_accepts_the_shipped_user_and_refuses_a_wrong_password()
        {
            // Each test begins with TestDb.Fresh(), so the shipped user and the main window's
            // settings come from a new database and not from whatever an earlier test left behind.
            TestDb.Fresh();
            Form1denglu denglu = new Form1denglu();
            // denglu returns true only for the shipped user with its own password; a wrong
            // password and an unknown name each give false.
            Assert.True(denglu.denglu("管理员", "123"));
            Assert.False(denglu.denglu("管理员", "321"));
            Assert.False(denglu.denglu("nobody", "123"));
        }

        [Fact]
        public void Main_window_loads_settings_lists_and_user_rights()
        {
            TestDb.Fresh();
            Form2main main = new Form2main("管理员");
            Assert.Equal("kg", main.kgdun);
            Assert.False(string.IsNullOrEmpty(main.gongsiname));
            Assert.Equal("1", main.shanchu);
            // pinmingzu ends with an empty entry; if the array were empty, the index Length - 1
            // would throw IndexOutOfRangeException instead of failing the assertion.
            Assert.Equal("", main.pinmingzu[main.pinmingzu.Length - 1]);
        }
    }
}
