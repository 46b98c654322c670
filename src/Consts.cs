namespace ReAlchemy
{
}
