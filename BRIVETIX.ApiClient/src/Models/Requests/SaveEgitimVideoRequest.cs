/*
 * Declares an empty type with no members.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class SaveEgitimVideoRequest;
