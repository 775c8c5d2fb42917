// Stand-in for DOTween (DG.Tweening.Core): the getter and setter delegates a tween reads and writes its value through.
namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
}
