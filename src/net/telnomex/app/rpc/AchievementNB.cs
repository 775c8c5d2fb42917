namespace net.telnomex.app.rpc
{

	using System.Diagnostics.CodeAnalysis;

	[System.Serializable, SuppressMessage("Microsoft.Naming", "CA1722"), SuppressMessage("Microsoft.Naming", "CA1724"), SuppressMessage("Microsoft.Naming", "CA1711"), SuppressMessage("Microsoft.Naming", "CA1716"), SuppressMessage("Microsoft.Naming", "CA1709"), SuppressMessage("Microsoft.Naming", "CA1707"), SuppressMessage("Microsoft.Naming", "CA1704"), SuppressMessage("Microsoft.Naming", "CA1720"), SuppressMessage("Microsoft.Naming", "CA1715"), SuppressMessage("Microsoft.Naming", "CA1710")]
	public struct AchievementNB
	{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public int id;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public int progress;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public bool isRewarded;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public AchievementNB(int id, int progress, bool isRewarded)
		{
			this.id = id;
			this.progress = progress;
			this.isRewarded = isRewarded;
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public override int GetHashCode()
		{
			int h__ = 5381;
			IceInternal.HashUtil.hashAdd(ref h__, "::net::telnomex::app::rpc::AchievementNB");
			IceInternal.HashUtil.hashAdd(ref h__, id);
			IceInternal.HashUtil.hashAdd(ref h__, progress);
			IceInternal.HashUtil.hashAdd(ref h__, isRewarded);
			return h__;
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public override bool Equals(object other__)
		{
			if(!(other__ is AchievementNB))
			{
				return false;
			}
			AchievementNB o__ = (AchievementNB)other__;
			if(!id.Equals(o__.id))
			{
				return false;
			}
			if(!progress.Equals(o__.progress))
			{
				return false;
			}
			if(!isRewarded.Equals(o__.isRewarded))
			{
				return false;
			}
			return true;
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public void write__(IceInternal.BasicStream os__)
		{
			os__.writeInt(id);
			os__.writeInt(progress);
			os__.writeBool(isRewarded);
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public void read__(IceInternal.BasicStream is__)
		{
			id = is__.readInt();
			progress = is__.readInt();
			isRewarded = is__.readBool();
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public static bool operator == (AchievementNB lhs__, AchievementNB rhs__)
		{
			return lhs__.Equals(rhs__);
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public static bool operator != (AchievementNB lhs__, AchievementNB rhs__)
		{
			return !lhs__.Equals(rhs__);
		}
	}
}
