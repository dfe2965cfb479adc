/*
 * Checks how query strings are assembled and what text entities display.
 */
using Xunit;

namespace NavInfrastructure.Tests
{
    public class CommonXTests
    {
        [Fact]
        public void ConstructJoinsProtocolAddressAndParameters()
        {
            // Protocol and address are concatenated, then the pairs follow after '?' as
            // name=value, joined by '&'.
            string query = QueryStringBuilder.Construct("http://", "example/page", new string[,] { { "id", "5" }, { "sort", "title" } });

            Assert.Equal("http://example/page?id=5&sort=title", query);
        }

        [Fact]
        public void ConstructWithoutParametersGivesAddressAlone()
        {
            Assert.Equal("example/page", QueryStringBuilder.Construct("example/page", null));
        }

        [Fact]
        public void EntityToStringGivesDescriptionElseTitle()
        {
            // With no description, ToString falls back to the title; once a description is set, it
            // takes precedence.
            EntityBase entity = new EntityBase { Title = "Заголовок" };
            Assert.Equal("Заголовок", entity.ToString());

            entity.Description = "Описание";
            Assert.Equal("Описание", entity.ToString());
        }
    }
}
