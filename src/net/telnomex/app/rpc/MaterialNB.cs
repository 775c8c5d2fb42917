namespace net.telnomex.app.rpc
{

	using System.Diagnostics.CodeAnalysis;

	[System.Serializable]
	public class MaterialNB : System.ICloneable
	{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public string id;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public int num;

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public MaterialNB()
		{
			this.id = "";
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public MaterialNB(string id, int num)
		{
			this.id = id;
			this.num = num;
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public object Clone()
		{
			return base.MemberwiseClone();
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public override int GetHashCode()
		{
			int h__ = 5381;
			IceInternal.HashUtil.hashAdd(ref h__, "::net::telnomex::app::rpc::MaterialNB");
			IceInternal.HashUtil.hashAdd(ref h__, id);
			IceInternal.HashUtil.hashAdd(ref h__, num);
			return h__;
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public override bool Equals(object other__)
		{
			if(object.ReferenceEquals(this, other__))
			{
				return true;
			}
			if(other__ == null)
			{
				return false;
			}
			if(!GetType().Equals(other__.GetType()))
			{
				return false;
			}
			MaterialNB o__ = (MaterialNB)other__;
			if(id == null)
			{
				if(o__.id != null)
				{
					return false;
				}
			}
			else
			{
				if(!id.Equals(o__.id))
				{
					return false;
				}
			}
			if(!num.Equals(o__.num))
			{
				return false;
			}
			return true;
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public void write__(IceInternal.BasicStream os__)
		{
			os__.writeString(id);
			os__.writeInt(num);
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public void read__(IceInternal.BasicStream is__)
		{
			id = is__.readString();
			num = is__.readInt();
		}

		private static readonly MaterialNB nullMarshalValue__ = new MaterialNB();

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public static void write__(IceInternal.BasicStream os__, MaterialNB v__)
		{
			if(v__ == null)
			{
				nullMarshalValue__.write__(os__);
			}
			else
			{
				v__.write__(os__);
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public static MaterialNB read__(IceInternal.BasicStream is__, MaterialNB v__)
		{
			if(v__ == null)
			{
				v__ = new MaterialNB();
			}
			v__.read__(is__);
			return v__;
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public static bool operator == (MaterialNB lhs__, MaterialNB rhs__)
		{
			return object.Equals(lhs__, rhs__);
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("slice2cs", "3.6.3")]
		public static bool operator != (MaterialNB lhs__, MaterialNB rhs__)
		{
			return !(lhs__ == rhs__);
		}
	}
}
