// Stand-in for the DOTween plugin's namespace: Scene4 imports it and calls nothing, so it is empty.
namespace DG.Tweening { }
