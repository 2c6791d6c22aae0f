/*
 * Rectangle and per-frame update contract that BaseComponent fulfils through abstract members.
 */
namespace crystalnet.Interfaces;

public interface IComponent
{
    int GetX();
    int GetY();
    int GetWidth();
    int GetHeight();
    void Update();
}
