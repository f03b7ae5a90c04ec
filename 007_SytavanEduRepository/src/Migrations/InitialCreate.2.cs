using Microsoft.EntityFrameworkCore.Migrations;

namespace Sytavan.Edu.Repository.Migrations
{
    /// <summary>
    /// Adds the initial project database to the local storage.
    /// </summary>
    public partial class InitialCreate : Migration
    {
    }
}
