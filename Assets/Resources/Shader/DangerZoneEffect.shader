Shader "My/Sprites/DangerZoneEffect"
{
}
