using System;
using System.Collections;
using System.Linq;
using System.Web.UI;
using Bravaria.Web.UI.WebControls;
using Xunit;

namespace Bravaria.Tests
{
	/// <summary>The item collections' view state, saved on one request and loaded on the next.</summary>
	public class ViewStateTests
	{
		[Theory]
		[InlineData(typeof(FieldCollection), typeof(FieldItem), "FieldValue")]
		[InlineData(typeof(ParameterItemCollection), typeof(ParameterItem), "ParameterValue")]
		public void ItemValuesSurviveAPostBack(Type collectionType, Type itemType, string valueName)
		{
			var value = itemType.GetProperty(valueName);
			// A tracking collection of new items, as the page holds it before loading its state.
			Func<int, IList> tracked = count =>
			{
				var held = (IList)Activator.CreateInstance(collectionType);
				for (int i = 0; i < count; i++) held.Add(Activator.CreateInstance(itemType));
				((IStateManager)held).TrackViewState();
				return held;
			};
			Func<IList, int, string[]> postBack = (saved, heldOnPostBack) =>
			{
				IList back = tracked(heldOnPostBack);
				((IStateManager)back).LoadViewState(((IStateManager)saved).SaveViewState());
				return back.Cast<object>().Select(item => (string)value.GetValue(item)).ToArray();
			};
			IList items = tracked(3);
			value.SetValue(items[1], "Chai");
			value.SetValue(items[2], "18");

			Assert.Equal(new[] { "", "Chai", "18" }, postBack(items, 3));
			// Saved items that the collection does not hold on the postback are added.
			Assert.Equal(new[] { "Chai", "18" }, postBack(items, 0));

			// After a structural change the whole collection is saved.
			items.RemoveAt(0);
			Assert.Equal(new[] { "Chai", "18" }, postBack(items, 3));
		}

		[Fact]
		public void AttributesCanBeSetAndReadBeforeTheCollectionIsAsked()
		{
			IAttributeAccessor field = new FieldItem(), parameter = new ParameterItem();

			Assert.Null(field.GetAttribute("width"));
			field.SetAttribute("width", "80");
			Assert.Equal("80", field.GetAttribute("width"));
			Assert.Null(parameter.GetAttribute("width"));
			parameter.SetAttribute("width", "80");
			Assert.Equal("80", parameter.GetAttribute("width"));
		}
	}
}
