/*
 * Checks how UserAccess.GetFromTag and HasAccess grant a form's rights from the static
 * User.CurrentUser. Each test replaces CurrentUser with a user holding one form's rights, then
 * asks for a right on that form or on another. Dispose puts a fresh User back after each test, so
 * no rights carry into the next one.
 */
using ValdaLor.Classes;
using Xunit;

namespace EasyAccPlusServer.Tests
{
    public class AccessRulesTests : System.IDisposable
    {
        public void Dispose()
        {
            User.CurrentUser = new User();
        }

        // As User.CurrentUser.AccessList holds them after login: one UserAccess per form, TypesEnable = View, Add, Edit, Delete.
        private static void LogIn(int id, string formTag, params bool[] typesEnable)
        {
            User.CurrentUser = new User(id, "user" + id);
            User.CurrentUser.AccessList.Add(new UserAccess { FormTag = formTag, TypesEnable = typesEnable });
        }

        [Fact]
        public void AUserWhoseGroupLacksAFormsViewRightIsRefusedItAndOneWhoHasItGetsIt()
        {
            LogIn(2, "BankListForm", false, true, true, true);
            Assert.False(UserAccess.GetFromTag("BankListForm").HasAccess(AccessRules.View, false));

            LogIn(3, "BankListForm", true, false, false, false);
            Assert.True(UserAccess.GetFromTag("BankListForm").HasAccess(AccessRules.View, false));
        }

        [Fact]
        public void RightsAskedTogetherAreGivenOnlyWhenTheUserHasEachOfThem()
        {
            LogIn(2, "ProductListForm", true, true, false, false);
            // Here Add is true and Edit is false, so the two flags asked for together are refused,
            // while Add alone is given.
            Assert.False(UserAccess.GetFromTag("ProductListForm").HasAccess(AccessRules.Add | AccessRules.Edit, false));
            Assert.True(UserAccess.GetFromTag("ProductListForm").HasAccess(AccessRules.Add, false));
        }

        [Fact]
        public void AFormMissingFromTheListIsRefusedButTheAdministratorHasEveryRight()
        {
            LogIn(2, "BankListForm", true, true, true, true);
            Assert.False(UserAccess.GetFromTag("ShowPriceForm").HasAccess(AccessRules.View, false));

            // User ID 1 is given Delete although every flag of its only entry is false.
            LogIn(1, "BankListForm", false, false, false, false);
            Assert.True(UserAccess.GetFromTag("BankListForm").HasAccess(AccessRules.Delete, false));
        }
    }
}
