using System.Collections.Generic;
using CalroZo.Sdk.Properties;
using FenraVex.Common;
using FenraVex.Network.Properties;
using Xunit;

namespace FenraVex.Messages.Tests
{
    /// <summary>The array forms a message's properties come in (Network/Properties/PropertyFactory.cs, Common/PropertyGroup.cs).</summary>
    public class PropertyModelTests
    {
        [Fact]
        public void ArrayForms_OfType_GiveTheEntriesOfThatType_WithOrWithoutAnId()
        {
            var entries = new List<IProperty> { new StringProperty { PropertyId = 1 }, new Vector3Property(2, null) };
            foreach (IArrayProperty array in new IArrayProperty[] { new ArrayProperty(9, entries), new PropertyGroup(9, entries) })
            {
                Assert.Single(array.OfType<IStringProperty>());
                Assert.Empty(array.OfType<IStringProperty>(2));
            }
        }
    }
}
