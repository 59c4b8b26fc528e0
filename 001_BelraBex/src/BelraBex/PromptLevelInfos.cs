using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;

namespace BelraBex
{
	/// <summary>
	/// CallaVia Intelligence Server Prompt Level Infos COM Object Class.
	/// </summary>
	[Guid("9F142B7D-9804-4c8e-880A-DC148F1871F6")]
	[ClassInterface(ClassInterfaceType.None)]
	public class PromptLevelInfos : CollectionBase, IMOIPromptLevelInfos
	{
		#region Public methods

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="thePromptLevelInfo">The prompt level info.</param>
		public void Add(BelraBex.PromptLevelInfo thePromptLevelInfo)
		{
			List.Add(thePromptLevelInfo);
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="index">The index.</param>
		public void Remove(int index)
		{
			// An index out of range is silently ignored, so a call with a wrong index returns
			// without removing anything.
			if (index <= this.Count - 1 && index >= 0)
			{
				List.RemoveAt(index);
			}
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="index">The index.</param>
		/// <returns><undocumented/></returns>
		public PromptLevelInfo Item(int index)
		{
			// Unlike Remove, an index out of range throws here.
			PromptLevelInfo promptLevelInfo = ((PromptLevelInfo)List[index]);
			return promptLevelInfo;
		}

		/// <summary>
		/// <undocumented/>
		/// </summary>
		/// <param name="index">The index.</param>
		/// <param name="promptLevelInfo">The prompt level info.</param>
		public void Item(int index, out PromptLevelInfo promptLevelInfo)
		{
			promptLevelInfo = this.Item(index);

			return;
		}

		#endregion
	}
}
